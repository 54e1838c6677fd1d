using System;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 输入要保存系数的箱体ID
    /// </summary>
    public partial class Frm_CabinetID : System.Windows.Forms.Form, ILCTFunctionForm
    {
        /// <summary>
        /// 箱体ID中不允许出现的字符
        /// </summary>
        private char[] UnormalChars = new char[] { '/', ':', '*', '?', '"', '<', '>', '\\', '|', '\'', '@' };

        public Frm_CabinetID()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 输入的箱体ID
        /// </summary>
        public string CabinetID
        {
            get { return textBox_cabinetID.Text.Trim(); }
        }

        private void crystalButton_ok_Click(object sender, EventArgs e)
        {
            // An empty ID or one with characters that a file or table name cannot hold keeps the
            // dialog open and marks the box.
            if (CabinetID.Length == 0 || CabinetID.IndexOfAny(UnormalChars) >= 0)
            {
                textBox_cabinetID.BackColor = Color.Red;
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void textBox_cabinetID_TextChanged(object sender, EventArgs e)
        {
            textBox_cabinetID.BackColor = SystemColors.Window;
        }

        #region ILCTFunctionForm 成员

        public bool UpdateFont(Font windowFont)
        {
            Frm_CorrectionConfig.FontAdjuster.Attach(this);
            return true;
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }

        #endregion
    }
}
