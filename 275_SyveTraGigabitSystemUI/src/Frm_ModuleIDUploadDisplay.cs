using System.Collections.Generic;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 模组系数上传（断点续传）结果：失败的模组与成功的模组各一页，
    /// 每行是发送卡、网口、扫描板、模组序号、模组ID与上传结果。
    /// </summary>
    public partial class Frm_ModuleIDUploadDisplay : Form
    {
        private readonly List<ModuleIDDisplayInfo> _failModules;
        private readonly List<ModuleIDDisplayInfo> _successModules;

        public Frm_ModuleIDUploadDisplay(List<ModuleIDDisplayInfo> failModules, List<ModuleIDDisplayInfo> successModules)
        {
            InitializeComponent();
            _failModules = failModules ?? new List<ModuleIDDisplayInfo>();
            _successModules = successModules ?? new List<ModuleIDDisplayInfo>();
            FillGrid(dataGridView_Fail, _failModules);
            FillGrid(dataGridView_Success, _successModules);
            UpdatePageTitles();
        }

        /// <summary>
        /// 界面文字取当前语言表；表中没有的保持默认文字
        /// </summary>
        public void UpdateLanguage()
        {
            SetText(this, "ModuleIDUploadDisplay");
            SetHeader(0, "Sender");
            SetHeader(1, "Port");
            SetHeader(2, "ScanBd");
            SetHeader(3, "ModuleIndex");
            SetHeader(4, "ModuleID");
            SetHeader(5, "UploadRes");
            UpdatePageTitles();
        }

        private void UpdatePageTitles()
        {
            string fail = Frm_CorrectionConfig.GetLanguageInfo("Failure");
            string success = Frm_CorrectionConfig.GetLanguageInfo("Success");
            tabPage_Fail.Text = (string.IsNullOrEmpty(fail) ? "Failure" : fail) + " (" + _failModules.Count + ")";
            tabPage_Success.Text = (string.IsNullOrEmpty(success) ? "Success" : success) + " (" + _successModules.Count + ")";
        }

        private static void FillGrid(DataGridView grid, List<ModuleIDDisplayInfo> modules)
        {
            grid.Rows.Clear();
            foreach (ModuleIDDisplayInfo info in modules)
            {
                grid.Rows.Add(info.Sender + 1, info.Port + 1, info.ScanBd + 1, info.ModuleIndex + 1, info.ModuleId, info.UploadRes);
            }
        }

        private static void SetText(System.Windows.Forms.Control control, string key)
        {
            string text = Frm_CorrectionConfig.GetLanguageInfo(key);
            if (!string.IsNullOrEmpty(text))
            {
                control.Text = text;
            }
        }

        private void SetHeader(int column, string key)
        {
            string text = Frm_CorrectionConfig.GetLanguageInfo(key);
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            dataGridView_Fail.Columns[column].HeaderText = text;
            dataGridView_Success.Columns[column].HeaderText = text;
        }

        private void button_OK_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
