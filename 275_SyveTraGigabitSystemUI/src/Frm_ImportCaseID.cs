/*
 * Shows the cabinet rows that failed an import check and decides whether the import may go on. The
 * caller fills UnrightfulTable and passes the changed-ID count to the constructor before showing
 * the form. On Load the table is bound, rows whose msg column is '1' are counted as errors, and
 * Import is disabled if there are any. DataBindingComplete hides the sixth column and paints red
 * the rows where it holds "1". Import returns OK directly, or after a Yes/No prompt when the
 * warning count is above zero.
 */
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Windows = Nova.Windows;

namespace SyveTra.GigabitSystem.UI
{
    public partial class Frm_ImportCaseID : Form, ILCTFunctionForm
    {
        public List<ScanBoardSelectedAreaInfo> selectAreaList { get; set; }
        public List<ScanBoardRegionInfo> ImportData { get; set; }
        public System.Drawing.Size size { get; set; }
        public System.Data.DataTable UnrightfulTable = new System.Data.DataTable();//未通过检查的箱体信息表
        public System.Data.DataTable RightfulTable = new System.Data.DataTable();//检查未发现问题的箱体信息表

        private int _warningCount = 0;//存在警告的箱体信息
        private int _errorCount = 0;//存在错误的箱体信息
        public Frm_ImportCaseID(int changedCount)
        {
            InitializeComponent();
            // The changed count becomes the warning count that Button_Import_Click later asks the
            // user to confirm.
            _warningCount = changedCount;
        }
        public bool UpdateFont(System.Drawing.Font windowFont)
        {
            Frm_CorrectionConfig.FontAdjuster.Attach(this);
            return true;
        }
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            return true;
        }
        private void Frm_ImportCaseID_Load(object sender, EventArgs e)
        {
            DGunrightful.DataSource = UnrightfulTable;
            // Sorting is turned off, so rows keep the table's order and the red marking keeps
            // matching what is shown.
            for (int i = 0; i < DGunrightful.Columns.Count; i++)
            {
                DGunrightful.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // The filter compares msg with the string '1'. For example, three such rows give
            // _errorCount 3, and the label reads with 3 filled into {0}.
            _errorCount = UnrightfulTable.Select("msg='1'").Count();
            if (_errorCount!=0)
            {
                // Nothing enables the button again, so once an error row exists only Cancel can
                // close the form.
                Button_Import.Enabled = false;
                string msg = "";
                if (!CustomTransform.GetLanguageString("label_Msg", Frm_CorrectionConfig.HsLangTable,out msg))
                {
                    msg = "注：存在{0}条信息不一致的箱体，无法继续，请检查Excel中的箱体信息。";
                }
                label_Msg.Text = string.Format(msg,_errorCount);
                label_Msg.Visible = true;
            }
            else
            {
                label_Msg.Visible = false;
            }
        }

        private void Button_Import_Click(object sender, EventArgs e)
        {
            // Any changed cabinet ID needs confirmation before import.
            if (_warningCount > 0)
            {
                //存在{0}个箱体ID信息不一致，是否继续导入？
                string tip = "";
                if (!CustomTransform.GetLanguageString("Tip",Frm_CorrectionConfig.HsLangTable,out tip))
                {
                    tip = "提示";
                }
                string msg = "";
                if (!CustomTransform.GetLanguageString("MsgIsgoOn",Frm_CorrectionConfig.HsLangTable,out msg))
                {
                    msg = "{0}个箱体ID信息不一致，是否继续导入？";
                }
                DialogResult drNew = Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this,
string.Format(msg,_warningCount),
tip,
MessageBoxButtons.YesNo,
Windows.Forms.MessageBoxIconType.Warning);
                // On No the form stays open and DialogResult is left unset, so the user can still
                // cancel.
                if (drNew == DialogResult.Yes)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void DGunrightful_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // The sixth column is hidden but still read below; a table with fewer than six columns
            // makes this index throw.
            DGunrightful.Columns[5].Visible = false;
            for (int i = 0; i < DGunrightful.Rows.Count; i++)
            {
                if (DGunrightful.Rows[i].Cells[5].Value.ToString() == "1")
                {
                    DGunrightful.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
                }
            }
        }
    }
}
