using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace Nova.Control.ModuleCabinetControl
{
    /// <summary>
    /// 箱体信息对话框：列出箱体属性，名称可按需编辑
    /// </summary>
    public class Form_InputCabinetInfo : Form
    {
        private Label label_Name = new Label();
        private TextBox textBox_Name = new TextBox();
        private DataGridView dataGridView_Info = new DataGridView();
        private Button button_OK = new Button();
        private Button button_Cancel = new Button();

        public Form_InputCabinetInfo()
        {
            this.Name = "Form_InputCabinetInfo";
            this.ClientSize = new System.Drawing.Size(360, 260);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            label_Name.Name = "label_Name";
            label_Name.Text = "名称";
            label_Name.SetBounds(12, 15, 60, 20);
            textBox_Name.Name = "textBox_Name";
            textBox_Name.SetBounds(80, 12, 268, 20);
            dataGridView_Info.Name = "dataGridView_Info";
            dataGridView_Info.SetBounds(12, 42, 336, 170);
            dataGridView_Info.Columns.Add("Item", "");
            dataGridView_Info.Columns.Add("Value", "");
            dataGridView_Info.ReadOnly = true;
            dataGridView_Info.AllowUserToAddRows = false;
            dataGridView_Info.RowHeadersVisible = false;
            dataGridView_Info.ColumnHeadersVisible = false;
            dataGridView_Info.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            button_OK.Name = "button_OK";
            button_OK.Text = "确定";
            button_OK.DialogResult = DialogResult.OK;
            button_OK.SetBounds(172, 224, 80, 25);
            button_Cancel.Name = "button_Cancel";
            button_Cancel.Text = "取消";
            button_Cancel.DialogResult = DialogResult.Cancel;
            button_Cancel.SetBounds(268, 224, 80, 25);

            this.Controls.AddRange(new System.Windows.Forms.Control[] { label_Name, textBox_Name, dataGridView_Info, button_OK, button_Cancel });
            this.AcceptButton = button_OK;
            this.CancelButton = button_Cancel;
        }

        /// <summary>
        /// 对话框中的箱体名称
        /// </summary>
        public string CabinetName
        {
            get { return textBox_Name.Text; }
        }

        public bool CabinetNameReadOnly
        {
            get { return textBox_Name.ReadOnly; }
            set { textBox_Name.ReadOnly = value; }
        }

        /// <summary>
        /// 显示箱体属性（项目名取自UC_Cabinet._cabinetField），名称放入名称框
        /// </summary>
        public void DisplayCabinetInfo(ICabinetProperty cabinetProp)
        {
            CabinetInfo info = new CabinetInfo(0, cabinetProp, Form_ModuleCabinet.ProxyLanName);
            textBox_Name.Text = cabinetProp.Name;
            dataGridView_Info.Rows.Clear();
            // _cabinetField[0] and [1] are the ID and name columns, which are not listed here.
            dataGridView_Info.Rows.Add(UC_Cabinet._cabinetField[2], info.CabinetType);
            dataGridView_Info.Rows.Add(UC_Cabinet._cabinetField[3], info.Width.ToString());
            dataGridView_Info.Rows.Add(UC_Cabinet._cabinetField[4], info.Height.ToString());
            RegularCabinetProperty regular = cabinetProp as RegularCabinetProperty;
            if (regular != null)
            {
                dataGridView_Info.Rows.Add("灯板级联方向", EnumTextList.Text(info.ModCascadeStr, (int)regular.ModCascadeType, regular.ModCascadeType));
            }
        }
    }
}
