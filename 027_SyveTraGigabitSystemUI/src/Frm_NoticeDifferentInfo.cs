/*
 * Shows a caller-supplied message beside a question icon and reports the user's choice through
 * DialogResult. The view button returns Yes and the cancel button returns Cancel, and each one
 * closes the form.
 */
using Nova.Resource.Language;
using System;
using System.Windows.Forms;
namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_NoticeDifferentInfo : Form
    {

        #region Constructor

        public Frm_NoticeDifferentInfo(string info)
        {
            InitializeComponent();
            // Keeps the notice above other windows, including ones from other applications.
            this.TopMost = true;
            this.label_msg.Text = info;
        } 
        #endregion

        #region Public Method 

        public void UpdateLanguage(string langFileName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
        }
        #endregion

        #region Private Method

        /// <summary>
        /// Yes, not OK, is what callers must test for to act on the view choice.
        /// </summary>
        private void crystalButton_View_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void crystalButton_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        } 

        private void Frm_NoticeDifferentInfo_Load(object sender, EventArgs e)
        {
            Global.AdjusterFontObj(this);
        }

        #endregion
    }
}
