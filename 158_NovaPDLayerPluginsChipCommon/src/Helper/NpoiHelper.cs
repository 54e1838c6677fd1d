using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Nova.PDLayer.Plugins.ChipCommon.Helper
{
    /// <summary>
    /// Writes the register export of ExportExcel to an Excel file (NPOI): the first sheet holds
    /// the table (its column names as the header row), the second the element values with the
    /// given three headers. A ".xls" name gives the old format, anything else ".xlsx".
    /// </summary>
    public static class NpoiHelper
    {
        public static void ToExcel(DataTable table, string fileName, List<Tuple<string, string, string>> values, string[] valueHeaders)
        {
            IWorkbook workbook = string.Equals(Path.GetExtension(fileName), ".xls", StringComparison.OrdinalIgnoreCase)
                ? new HSSFWorkbook()
                : new XSSFWorkbook();

            ISheet sheet = workbook.CreateSheet(string.IsNullOrEmpty(table?.TableName) ? "Sheet1" : table.TableName);
            if (table != null)
            {
                IRow header = sheet.CreateRow(0);
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    header.CreateCell(c).SetCellValue(table.Columns[c].ColumnName);
                }
                for (int r = 0; r < table.Rows.Count; r++)
                {
                    IRow row = sheet.CreateRow(r + 1);
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        row.CreateCell(c).SetCellValue(Convert.ToString(table.Rows[r][c]));
                    }
                }
            }

            if (values != null)
            {
                ISheet valueSheet = workbook.CreateSheet("Sheet2");
                IRow header = valueSheet.CreateRow(0);
                for (int c = 0; valueHeaders != null && c < valueHeaders.Length; c++)
                {
                    header.CreateCell(c).SetCellValue(valueHeaders[c]);
                }
                for (int r = 0; r < values.Count; r++)
                {
                    IRow row = valueSheet.CreateRow(r + 1);
                    row.CreateCell(0).SetCellValue(values[r].Item1);
                    row.CreateCell(1).SetCellValue(values[r].Item2);
                    row.CreateCell(2).SetCellValue(values[r].Item3);
                }
            }

            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }
    }
}
