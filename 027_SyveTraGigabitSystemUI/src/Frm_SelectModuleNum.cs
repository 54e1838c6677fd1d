/*
 * Dialog for picking a grid of rows and columns, each from 1 to 256; the OK button closes it with
 * DialogResult.OK, and the caller then reads RowNum and ColNum.
 */
using Nova.Resource.Language;
using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_SelectModuleNum : Form
    {
        public Frm_SelectModuleNum()
        {
            InitializeComponent();
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Applies the text from langFileName to this form's controls and reports success
            // without checking anything.
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        /// <summary>
        /// 行事件
        /// </summary>
        private void numericUpDown_row_ValueChanged(object sender, EventArgs e)
        {
            // Caps columns at maxNum divided by rows, truncated: 10 rows allow 25 columns because
            // 256 / 10 = 25.6, so rows times columns stays at most 256.
            this.numericUpDown_col.Maximum = (int)(maxNum/this.numericUpDown_row.Value);
        }

        /// <summary>
        /// 列事件
        /// </summary>
        private void numericUpDown_col_ValueChanged(object sender, EventArgs e)
        {
            this.numericUpDown_row.Maximum = (int)(maxNum/this.numericUpDown_col.Value);
        }

        private decimal maxNum = 256;
        /// <summary>
        /// 行数
        /// </summary>
        public int RowNum
        {
            get { return decimal.ToInt32(this.numericUpDown_row.Value); }
        }
        /// <summary>
        /// 列数
        /// </summary>
        public int ColNum
        {
            get { return decimal.ToInt32(this.numericUpDown_col.Value); }
        }
    }
}
