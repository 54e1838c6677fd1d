/*
 * Moves the chip register image to and from a spreadsheet using ClosedXML. Reading finds the
 * "reg_data" column in the header row of the first worksheet and parses every cell below it as
 * hexadecimal until it reaches an empty cell. Writing produces a two-column sheet of register
 * index and "0x"-prefixed four-digit hex values, the layout that reading expects. Errors come back
 * as false or as a null list instead of exceptions.
 */
using ClosedXML.Excel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class XM2270FileReadAndWrite
    {
        #region 从文件中读取寄存器数据
        // <summary>   
        /// 从文件中读取寄存器数据
        /// </summary>
        /// <param name="fileName">文件全路径</param>   
        /// <param name="chipProperty">芯片参数寄存器数据</param>   
        /// <returns></returns>  
        public static bool ReadRegisterDataFromFile(string fileName, out ChipICND2270ExtendProperty chipProperty)
        {
            //响应芯片参数对象
            chipProperty = new ChipICND2270ExtendProperty();
            try
            {
                string fieldName = "reg_data";
                List<ushort> list = GetRow(fileName, fieldName);
                // Registers are filled in row order. Fewer data rows than registers, or a null
                // list, throws inside the try and returns false; extra rows are ignored.
                for (int i = 0; i < chipProperty.RegisterArray.Length; i++)
                {
                    chipProperty.RegisterArray[i] = list[i];
                }
                return true;
            }catch(Exception ex)
            {
                return false;
            }
        

        }
        #endregion
        #region 函数GettRow
        /// <summary>
        /// 函数GettRow
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static List<ushort> GetRow(string fileName, string fieldName)
        {
            try
            {
                // Worksheet numbering starts at 1, so this is the first sheet.
                IXLWorksheet ws = new XLWorkbook(fileName).Worksheet(1);
                IXLRow fieldNames = ws.FirstRow();
                List<ushort> list = new List<ushort>();

                IXLCell fieldCell = null;
                // Header cells are scanned left to right, and the first cell that matches exactly
                // is used.
                for (int i = 1; i < fieldNames.CellCount() + 1; i++)
                {
                    IXLCell cell = fieldNames.Cell(i);
                    if (!cell.IsEmpty())
                    {
                        if (cell.GetString() == fieldName)
                        {
                            fieldCell = cell;
                            break;
                        }
                    }
                }

                // A missing column returns an empty list rather than null, which makes
                // ReadRegisterDataFromFile fail on its first index.
                if (fieldCell == null)
                {
                    Console.WriteLine("找不到该字段:" + fieldName);
                }
                else
                {
                    Console.WriteLine("\n");
                    Console.WriteLine(fieldName + " 字段的所有值:");
                    IXLColumn column = ws.Column(fieldCell.WorksheetColumn().ColumnNumber());
                    Console.WriteLine("数据个数:" + column.Cells().Count().ToString());
                    // Data starts under the header, and the first empty cell ends the read, so any
                    // gap drops every later row.
                    for (int i = 2; ; i++)
                    {
                        if (column.Cell(i).IsEmpty())
                        {
                            break;
                        }
                        else
                        {
                            // Base-16 conversion accepts an optional "0x" prefix, so "0x1234"
                            // gives 4660. Values above 0xFFFF keep only their low 16 bits.
                            ushort tmpValue = (ushort)Convert.ToInt32((string)column.Cell(i).Value, 16);
                            list.Add(tmpValue);
                        }
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                
            }
            // Reached only when an exception was caught.
            return null;
        }


        #endregion
        #region xy函数ToFileFromRegister
        /// <summary>
        /// xy函数ToFileFromRegister
        /// </summary>
        /// <param name="extendProp"></param>
        /// <returns></returns>
        public static bool ToFileFromRegister(ChipICND2270ExtendProperty extendProp, string fileName)
        {
            try
            {
                using (var workbook = new XLWorkbook())
                {
                    var wroksheet = workbook.Worksheets.Add("Sheet1");
                    {
                        wroksheet.Column(2).CellsUsed().SetDataType(XLDataType.Text);
                        wroksheet.Cell(1, 1).Value = "reg_num";
                        wroksheet.Cell(1, 2).Value = "reg_data";
                        for (int i = 0; i < extendProp.RegisterArray.Length; i++)
                        {
                            // Data starts on row 2 because row 1 holds the headers.
                            wroksheet.Cell(i + 2, 1).Value = i;
                            // For example, 4660 is written as "0x1234", which GetRow parses back
                            // to the same value.
                            string value = "0x" + extendProp.RegisterArray[i].ToString("x4");
                            wroksheet.Cell(i + 2, 2).Value = value;
                        }
                    }
                    workbook.SaveAs(fileName);
                }
                // Any failure while building or saving the workbook returns false.
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion

    }
}
