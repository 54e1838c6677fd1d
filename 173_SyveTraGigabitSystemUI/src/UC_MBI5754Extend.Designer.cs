using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_MBI5754Extend
    {
        private void dataGridView_RegistorList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string str = string.Empty;
            int ix = e.RowIndex;
            int jx = e.ColumnIndex;

            if (!Common.CustomTransform.GetLanguageString("InputDataFormatError", base.LanguageTable, out str))
                str = "格式不正确！（请输入0x0000~0xFFFF之间四位十六进制数）";
            try
            {
                int addr = Convert.ToInt32(dataGridView_RegistorList.Rows[ix].Cells[jx].Value.ToString(), 16);

                if (addr < 0 || addr > 65535)
                {
                    dataGridView_RegistorList.Rows[ix].Cells[jx].Value = (0).ToString("X4");
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                }
            }
            catch
            {
                dataGridView_RegistorList.Rows[ix].Cells[jx].Value = (0).ToString("X4");
                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, str, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
