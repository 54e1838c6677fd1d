/*
 * Asks whether to open a database: the Open button shows a file picker limited to .mcl files,
 * stores the chosen path and closes with OK, while cancelling the picker or pressing Cancel closes
 * with Cancel. Callers should read FileName only after an OK result, because it is set only then.
 */
using System;
using System.Windows.Forms;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_OpenDataLib : Form
    {
        #region 成员变量

        private string _fileName = string.Empty;
        private static string _lanFileName = "";

        #endregion

        #region 成员属性

        public string FileName
        {
            get
            {
                return _fileName;
            }
        }

        #endregion

        #region 构造方法

        public Frm_OpenDataLib()
        {
            InitializeComponent();
        }

        #endregion

        public  void UpdateLanguage(string langFileName)
        {
            _lanFileName = langFileName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
        }

        #region 窗体控件事件

        private void crystalButton_openDataBase_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Multiselect = false;

            // The filter label comes from the language text lookup with a default, so the filter
            // reads "label(*.mcl)|*.mcl".
            string mcl = Global.GetFrmIrregularCabinetLangControlText("ModuleCabinetLib", "灯箱库");
            openFile.Filter = mcl + "(*.mcl)|*.mcl";


            if (openFile.ShowDialog() == DialogResult.OK)
            {
                _fileName = openFile.FileName;
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            // The picker is disposed on both paths before the form closes with the result set
            // above.
            openFile.Dispose();
            Close();
        }
        private void crystalButton_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        private void Frm_OpenDataLib_Load(object sender, EventArgs e)
        {
            Global.AdjusterFontObj(this);
        }
    }
}
