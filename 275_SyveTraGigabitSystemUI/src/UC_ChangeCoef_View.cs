using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 箱体ID核对结果：导入文件中与显示屏不符（标记"1"）或ID将被改写（标记"0"）的箱体列表。
    /// 表的列依次为：原ID、原大小、文件中的ID、文件中的大小、位置、标记。
    /// </summary>
    public partial class UC_ChangeCoef_View : UserControl
    {
        /// <summary>
        /// 核对的起始箱体（标准屏为行、列序号；异构屏为(0,0)）
        /// </summary>
        public Point StartLocation { get; private set; }

        /// <summary>
        /// ID将被改写的箱体数
        /// </summary>
        public int ChangedCount { get; private set; }

        /// <summary>
        /// 尺寸不符或文件中没有的箱体数（标记"1"）
        /// </summary>
        public int MismatchCount { get; private set; }

        /// <summary>
        /// 异构屏的核对结果
        /// </summary>
        public UC_ChangeCoef_View(DataTable unrightfulTable, string message, Point startLocation, int changedCount)
        {
            InitializeComponent();
            StartLocation = startLocation;
            ChangedCount = changedCount;
            dataGridView_ChangeID.DataSource = unrightfulTable;
            MismatchCount = 0;
            if (unrightfulTable != null)
            {
                foreach (DataRow row in unrightfulTable.Rows)
                {
                    if (unrightfulTable.Columns.Count > 5 && "1".Equals(row[5] as string))
                    {
                        MismatchCount++;
                    }
                }
            }
            label_Msg.Text = message + "  (" + MismatchCount + " / " + ChangedCount + ")";
        }

        /// <summary>
        /// 标准屏的核对结果
        /// </summary>
        public UC_ChangeCoef_View(Point startLocation, DataTable unrightfulTable, string message, int changedCount)
            : this(unrightfulTable, message, startLocation, changedCount)
        {
        }
    }
}
