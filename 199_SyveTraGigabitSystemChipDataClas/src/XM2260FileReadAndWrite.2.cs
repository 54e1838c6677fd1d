/*
 * Reads and writes the ICN2260 register image as an Excel workbook through ClosedXML.
 * ToFileFromRegister writes one row per register under the headers reg_num and reg_data, with each
 * value as 0x-prefixed hex text. ReadRegisterDataFromFile finds the reg_data column in the first
 * sheet through GetRow and parses each value back, so a file written here can be read again. Both
 * methods report failure through a bool instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ClosedXML.Excel;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class XM2260FileReadAndWrite
    {
        #region Read
        /// <summary>
        /// 从自定义的文件读取寄存器的属性
        /// 寄存器数组 ushort[238]
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="chipProperty"></param>
        public static bool ReadRegisterDataFromFile(string fileName, out ChipICN2260ExtendProperty chipProperty)
        {
            // The out object is created before any file access, so callers get a new register
            // image even on failure. A missing file or a bad value gives false, with defaults or a
            // partly filled array.
            chipProperty = new ChipICN2260ExtendProperty();
            try
            {
                string name = "reg_data";
                var data=GetRow(fileName, name);
                // The column must hold at least as many values as RegisterArray. A shorter one
                // throws inside the loop and returns false with the earlier registers already
                // filled. Extra values are ignored.
                for (int i = 0; i < chipProperty.RegisterArray.Length; i++)
                {
                    chipProperty.RegisterArray[i] = data[i];
                }
                return true;
            }catch(System.Exception  )
            {

                return false;
            }
          
        }

        /// <summary>
        /// 读取表头为指定字段的列的所有值
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static List<ushort> GetRow(string fileName, string fieldName)
        {
            using (var workBook = new XLWorkbook(fileName))
            {
                var worksheet = workBook.Worksheet(1);
               var firstRow= worksheet.FirstRow();
                List<ushort> data = new List<ushort>();
                IXLCell getCell = null;
                // Header cells are compared by exact text, and the first match wins.
                for (int i = 1; i < firstRow.CellCount() + 1; i++)
                {
                    var cell = firstRow.Cell(i);
                    if (!cell.IsEmpty() && cell.GetString() == fieldName)
                    {
                        getCell = cell;
                        break;
                    }
                }
                if (getCell == null)
                {
                    // A missing header is only reported on the console, and an empty list is
                    // returned.
                    Console.WriteLine("找不到该字段:" + fieldName);
                }
                else
                {
                    Console.WriteLine("\n");
                    Console.WriteLine(fieldName + " 字段的所有值:");
                    //获取该行所在的整个列，
                    var rowColumns = worksheet.Column(getCell.WorksheetColumn().ColumnNumber());
                    Console.WriteLine("数据个数:" + rowColumns.Cells().Count().ToString());
                    // Reading starts below the header row and stops at the first empty cell, so a
                    // gap in the column ends the data there.
                    for (int i = 2; !rowColumns.Cell(i).IsEmpty(); i++)
                    {
                        var value = rowColumns.Cell(i);
                        // Parses base 16, and Convert accepts the 0x prefix that
                        // ToFileFromRegister writes. The ushort cast keeps the low 16 bits.
                        ushort temp = (ushort)Convert.ToInt32((string)value.Value, 16);
                        data.Add(temp);
                    }
                }
                return data;
            }
        }
        #endregion

        #region Write
        public static bool ToFileFromRegister(ChipICN2260ExtendProperty extendProp,string fileName)
        {
            try
            {
                using (var wb = new XLWorkbook())
                {
                    using (var ws = wb.Worksheets.Add("Sheet1"))
                    {
                        ws.Column(2).CellsUsed().SetDataType(XLCellValues.Text);//这句话是将第2列的数据类型设置为文本形式
                        ws.Cell(1, 1).Value = "reg_num";
                        ws.Cell(1, 2).Value = "reg_data";
                        for(int i = 0; i < extendProp.RegisterArray.Length; i++)
                        {
                            // Row 1 holds the headers, so register i goes to row i + 2.
                            ws.Cell(i+2, 1).Value = i;
                            // Four lowercase hex digits after a 0x prefix, so 4660 becomes 0x1234.
                            string tem = "0x" + extendProp.RegisterArray[i].ToString("x4");
                            ws.Cell(i+2, 2).Value = tem;
                        }
                       
                       
                        wb.SaveAs(fileName);
                    }
                }

                
                return true;
            }catch(Exception )
            {
                // Any failure, including a failed save, returns false with no detail.
                return false;
            }
        }

        #endregion
    }
}
