using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace Nova.Control.ModuleCabinetControl
{
    /// <summary>
    /// 规则箱体信息面板：箱体内灯板的行列数、级联方向与所用灯板
    /// </summary>
    public class UC_RegularCabinetInfo : UserControl
    {
        private DataGridView dataGridView_Info = new DataGridView();

        public UC_RegularCabinetInfo()
        {
            dataGridView_Info.Name = "dataGridView_Info";
            dataGridView_Info.Dock = DockStyle.Fill;
            dataGridView_Info.Columns.Add("Item", "");
            dataGridView_Info.Columns.Add("Value", "");
            dataGridView_Info.ReadOnly = true;
            dataGridView_Info.AllowUserToAddRows = false;
            dataGridView_Info.RowHeadersVisible = false;
            dataGridView_Info.ColumnHeadersVisible = false;
            dataGridView_Info.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.Controls.Add(dataGridView_Info);
        }

        /// <summary>
        /// 显示规则箱体的构成
        /// </summary>
        public void SetRegularCabinetInfo(RegularCabinetProperty cabinetProp)
        {
            CabinetInfo info = new CabinetInfo(0, cabinetProp, Form_ModuleCabinet.ProxyLanName);
            dataGridView_Info.Rows.Clear();
            dataGridView_Info.Rows.Add("灯板列数", cabinetProp.ModColsInCabinet.ToString());
            dataGridView_Info.Rows.Add("灯板行数", cabinetProp.ModRowsInCabinet.ToString());
            dataGridView_Info.Rows.Add("灯板级联方向", EnumTextList.Text(info.ModCascadeStr, (int)cabinetProp.ModCascadeType, cabinetProp.ModCascadeType));
            dataGridView_Info.Rows.Add("灯板", cabinetProp.ModuleProperty == null ? "" : cabinetProp.ModuleProperty.Name);
            dataGridView_Info.Rows.Add(UC_Cabinet._cabinetField[3], cabinetProp.Width.ToString());
            dataGridView_Info.Rows.Add(UC_Cabinet._cabinetField[4], cabinetProp.Height.ToString());
        }
    }
}
