/*
 * Dialog for editing nine integer coefficients, one per NumberTextBox, kept in a dictionary keyed
 * by each box's TabIndex (0 to 8). On Load the boxes are filled from a supplied dictionary, or
 * else the dictionary is seeded from the designer defaults. After that, every TextChanged writes
 * the box's value back, and KeyUp clamps typed values to 0..2047. The caller reads CoefListValue
 * after the dialog closes.
 */
using Nova.Control;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_UC_ReSetCoefs : Form
    {
        /// <summary>
        /// 界面标题
        /// Interface title
        /// </summary>
        public string thisText { set { if (string.IsNullOrEmpty(value)) { } else this.Text = value; } }
        public string StrButton_EntryText { set { if (string.IsNullOrEmpty(value)) { } else this.crystalButton_Save.Text = value; } }
        public string StrButton_CancelText { set { if (string.IsNullOrEmpty(value)) { } else this.crystalButton_cancel.Text = value; } }
        /// <summary>
        /// 输入的9个系数
        /// </summary>
        Dictionary<int, int> _coefListValue = null;
        /// <summary>
        /// When the dictionary constructor was used, this is the caller's own instance, so edits
        /// land in it directly, whichever button closes the dialog.
        /// </summary>
        public Dictionary<int, int> CoefListValue
        {
            get { return _coefListValue; }
            set { _coefListValue = value; }
        }

        bool _isValue = false;
        public Frm_UC_ReSetCoefs()
        {
            InitializeComponent();
            _coefListValue = new Dictionary<int, int>();
        }

        public Frm_UC_ReSetCoefs(Dictionary<int,int> dic)
        {
            InitializeComponent();
            // Only a dictionary with exactly nine entries is adopted, and Load then looks up keys
            // 0 to 8, matching the TabIndex values.
            if (dic != null && dic.Count == 9)
            {
                _coefListValue = dic;
                _isValue = true;
            }
            else
            {
                _coefListValue = new Dictionary<int, int>();
            }
        }

        private void Frm_UC_ReSetCoefs_Load(object sender, EventArgs e)
        {
            SetInitializeValue();
        }

        private void crystalButton_Save_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void numberTextBox8_TextChanged(object sender, EventArgs e)
        {
            // Setting "0" raises TextChanged again, so the nested call stores 0, and this call
            // then parses the same "0".
            if (string.IsNullOrEmpty((sender as NumberTextBox).Text))
            {
                (sender as NumberTextBox).Text = "0";
            }
            _coefListValue[(sender as NumberTextBox).TabIndex]=int.Parse((sender as NumberTextBox).Text);
        }

        void SetInitializeValue()
        {
            if (_isValue)
            {
                // Setting Text here triggers TextChanged, which writes the same value back into
                // the dictionary.
                foreach (var obj in this.groupBox1.Controls)
                {
                    (obj as NumberTextBox).Text = _coefListValue[(obj as NumberTextBox).TabIndex].ToString();
                }
            }
            else
            {
                // Without a supplied dictionary, the designer defaults (2047 or 0) become the
                // starting coefficients.
                foreach (var obj in this.groupBox1.Controls)
                {
                    _coefListValue[(obj as NumberTextBox).TabIndex] = int.Parse((obj as NumberTextBox).Text);
                }
            }
        }

        private void numberTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            NumberTextBox textbox = sender as NumberTextBox;
            // Each replacement raises TextChanged, which stores the clamped value; for example,
            // typing 5000 (MaxLength is 4) becomes 2047.
            if (string.IsNullOrEmpty(textbox.Text))
            {
                textbox.Text = 0.ToString();
                return;
            }
            else if (int.Parse(textbox.Text) > 2047)
            {
                textbox.Text = 2047.ToString();
                return;
            }
            else if (int.Parse(textbox.Text) < 0)
            {
                textbox.Text = 0.ToString();
                return;
            }
        } 
    }
}
