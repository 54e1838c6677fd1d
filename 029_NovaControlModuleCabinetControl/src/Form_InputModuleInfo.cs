using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace Nova.Control.ModuleCabinetControl
{
    /// <summary>
    /// 灯板信息对话框：列出灯板属性（项目名取自UC_Module._moduleField），名称可按需编辑
    /// </summary>
    public class Form_InputModuleInfo : Form
    {
        private Label label_Name = new Label();
        private TextBox textBox_Name = new TextBox();
        private DataGridView dataGridView_Info = new DataGridView();
        private Button button_OK = new Button();
        private Button button_Cancel = new Button();
        private string _proxyLanName = "";

        public Form_InputModuleInfo()
        {
            this.Name = "Form_InputModuleInfo";
            this.ClientSize = new System.Drawing.Size(420, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            label_Name.Name = "label_Name";
            label_Name.Text = "名称";
            label_Name.SetBounds(12, 15, 60, 20);
            textBox_Name.Name = "textBox_Name";
            textBox_Name.SetBounds(80, 12, 328, 20);
            dataGridView_Info.Name = "dataGridView_Info";
            dataGridView_Info.SetBounds(12, 42, 396, 330);
            button_OK.Name = "button_OK";
            button_OK.Text = "确定";
            button_OK.DialogResult = DialogResult.OK;
            button_OK.SetBounds(232, 384, 80, 25);
            button_Cancel.Name = "button_Cancel";
            button_Cancel.Text = "取消";
            button_Cancel.DialogResult = DialogResult.Cancel;
            button_Cancel.SetBounds(328, 384, 80, 25);

            this.Controls.AddRange(new System.Windows.Forms.Control[] { label_Name, textBox_Name, dataGridView_Info, button_OK, button_Cancel });
            this.AcceptButton = button_OK;
            this.CancelButton = button_Cancel;
        }

        /// <summary>
        /// 对话框中的灯板名称
        /// </summary>
        public string ModuleName
        {
            get { return textBox_Name.Text; }
        }

        public bool ModuleNameReadOnly
        {
            get { return textBox_Name.ReadOnly; }
            set { textBox_Name.ReadOnly = value; }
        }

        public bool UpdateLanguage(string languageFileName, string proxyLanName)
        {
            MultiLanguageUtils.UpdateLanguage(languageFileName, this);
            _proxyLanName = proxyLanName;
            return true;
        }

        /// <summary>
        /// 对话框字体（null 时保持原字体）
        /// </summary>
        public bool UpdateFont(System.Drawing.Font font)
        {
            if (font != null)
            {
                this.Font = font;
            }
            return true;
        }

        /// <summary>
        /// 建立“项目/值”两列的只读表格
        /// </summary>
        public void InitiDataGirdView()
        {
            dataGridView_Info.Columns.Clear();
            dataGridView_Info.Columns.Add("Item", "");
            dataGridView_Info.Columns.Add("Value", "");
            dataGridView_Info.ReadOnly = true;
            dataGridView_Info.AllowUserToAddRows = false;
            dataGridView_Info.RowHeadersVisible = false;
            dataGridView_Info.ColumnHeadersVisible = false;
            dataGridView_Info.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>
        /// 显示灯板属性，名称放入名称框
        /// </summary>
        public void DisplayModuleInfo(LEDModuleProperty moduleProp)
        {
            ModuleInfo info = new ModuleInfo(0, moduleProp, _proxyLanName);
            textBox_Name.Text = moduleProp.Name;
            object[] values = new object[] { info.ModulePixelCols, info.ModulePixelRows, info.DataDirectType, info.DriverChipType,
                info.Scan, info.DecType, info.OEPolarity, info.TotalPointInTable, info.DataGroup, info.ScanABCDCode, info.RGBCode,
                info.DataGroupSequence, info.RowsCtrlByDataGroup };
            dataGridView_Info.Rows.Clear();
            for (int i = 0; i < values.Length; ++i)
            {
                // _moduleField[0] and [1] are the ID and name columns, which are not listed here.
                dataGridView_Info.Rows.Add(UC_Module._moduleField[i + 2].Trim(), values[i].ToString());
            }
        }
    }
}
