using System.Data;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class XM10480FileOperate
    {
        /// <summary>
        /// 将DataTable写入Excel文件 (350's RegisterExcelFile, which both XM register files share)
        /// </summary>
        public static bool WriteDataTableToExcel(DataTable dataTable, string fileName)
        {
            return RegisterExcelFile.WriteDataTableToExcel(dataTable, fileName);
        }
    }
}
