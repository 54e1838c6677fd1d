/*
 * Loads and saves the register image as a spreadsheet through ClosedXML. ReadRegisterDataFromFile
 * calls GetRow for the reg_data column and copies the values in order. ToFileFromRegister writes
 * reg_num and reg_data columns, with values as 0x-prefixed hex text, which is the layout GetRow
 * reads back.
 */
using ClosedXML.Excel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class XM2260miniFileReadAndWrite
    {

        /// <summary>
        /// Any failure is caught and returns false, leaving a freshly constructed object in
        /// chipProperty: a null row, fewer values than RegisterArray holds, or bad hex text.
        /// Surplus values are ignored.
        /// </summary>
        public static bool ReadRegisterDataFromFile(String fileName, out ChipICN2260miniExtendProperty chipProperty)
        {
            chipProperty = new ChipICN2260miniExtendProperty();

            try
            {
                string fieldName = "reg_data";
                var rowData = GetRow(fileName, fieldName);
                for (int i = 0; i < chipProperty.RegisterArray.Length; i++)
                {
                    chipProperty.RegisterArray[i] = rowData[i];
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Looks for the header only in the first row of the first sheet, then reads hex strings
        /// from row 2 down to the first empty cell. Returns an empty list when the header is
        /// missing and null when opening or parsing throws.
        /// </summary>
        public static List<ushort> GetRow(String fileName, string fieldName)
        {
            try
            {
                // 打开工作簿
                using (var workbook = new XLWorkbook(fileName))
                {
                var worksheet = workbook.Worksheet(1); // 获取第一个工作表

                // 查找指定字段名的列B
                var headerRow = worksheet.FirstRow();
                List<ushort> list = new List<ushort>();

                IXLCell iXLCell = null;
                for (int colIndex = 1; colIndex < headerRow.CellCount()+1; colIndex++)
                {
                    var cell = headerRow.Cell(colIndex);
                    if (!cell.IsEmpty() && cell.GetString() == fieldName)
                    {
                        iXLCell = cell;
                        break;
                    }
                }

                if (iXLCell == null)
                {
                    Console.WriteLine("找不到该字段:" + fieldName);
                }
                else
                {
                    // 获取字段名所在的列B
                    Console.WriteLine("\n");
                    Console.WriteLine(fieldName + " 字段的所有值:");
                    var column = worksheet.Column(iXLCell.WorksheetColumn().ColumnNumber());

                    Console.WriteLine("数据个数:" + column.Cells().Count().ToString());
                    int rowIndex = 2;
                    while (!column.Cell(rowIndex).IsEmpty())
                    {
                        // Base-16 parsing accepts an optional 0x prefix, so "0x1a2b" and "1a2b"
                        // both give 0x1A2B; the ushort cast keeps only the low 16 bits.
                        ushort value = (ushort)Convert.ToInt32((string)column.Cell(rowIndex).Value, 16);
                        list.Add(value);
                        rowIndex++;
                    }
                }
                return list;
                }
            }
            catch (Exception e)
            {

            }

            return null;
        }

        /// <summary>
        /// Builds a new workbook with one sheet and saves it to fileName; any exception returns
        /// false.
        /// </summary>
        public static bool ToFileFromRegister(ChipICN2260miniExtendProperty extendProp, String fileName)
        {
            try
            {

                using (var workbook = new XLWorkbook())
                {
                    // 添加一个工作表
                    using (var dataSheet = workbook.Worksheets.Add("Sheet1"))
                    {
                        // 将第二列的所有单元格设置为文本格式
                        dataSheet.Column(2).CellsUsed().SetDataType(XLCellValues.Text);
                        // 写入表头
                        dataSheet.Cell(1, 1).Value = "reg_num";
                        dataSheet.Cell(1, 2).Value = "reg_data";
                        // 写入数据
                        for (int i = 0; i < extendProp.RegisterArray.Length; i++)
                        {
                            dataSheet.Cell(i + 2, 1).Value = i;
                            // Four lower-case hex digits after 0x, so 4660 becomes "0x1234"; data
                            // rows start at i + 2 because row 1 holds the headers.
                            String v = "0x" + extendProp.RegisterArray[i].ToString("x4");
                            dataSheet.Cell(i + 2, 2).Value = v;
                        }
                    }

                    workbook.SaveAs(fileName);
                }

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }



    }
}
