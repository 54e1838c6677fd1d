/*
 * Loads and saves the 2260mini register words as an Excel workbook through the Open XML SDK.
 * Reading takes the second cell of each row on the first worksheet, parses it as hexadecimal, and
 * fills the register array in row order. Writing clears that sheet and adds one row per register:
 * a 1-based index and a 0x-prefixed four-digit hex value, so a saved file reads back to the same
 * words. Both public methods catch every exception and report it as false, and saving first
 * creates the workbook when the path does not exist.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 用于2260mini芯片文件操作
    /// </summary>
    public class XM2260miniFileReadAndWrite
    {
        /// <summary>
        /// 从excel中读取数据并赋值到寄存器
        /// </summary>
        /// <param name="fileName">excel文件名</param>
        /// <param name="chipProperty">修改后的寄存器组</param>
        /// <returns>true -- Success; False -- Fail</returns>
        public static bool ReadRegisterDataFromFile(string fileName, out ChipICN2260miniExtendProperty chipProperty)
        {
            // The out value is created before the try, so callers always get an object, even when
            // reading fails.
            chipProperty = new ChipICN2260miniExtendProperty();
            try
            {
                List<ushort> ls = GetRows(fileName);
                for (int i = 0; i < chipProperty.RegisterArray.Length; i++)
                {
                    // Rows map to registers in order. A sheet with fewer rows than registers
                    // throws out of range and the method returns false, while extra rows are
                    // ignored.
                    chipProperty.RegisterArray[i] = ls[i];
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 以表格形式读取excel中数据
        /// </summary>
        /// <param name="fileName">excel文件名</param>
        /// <returns>修改的寄存器参数</returns>
        private static List<ushort> GetRows(string fileName)
        {
            List<ushort> ls = new List<ushort>();
            using (SpreadsheetDocument xls = SpreadsheetDocument.Open(fileName, false))
            {
                var wbPart = xls.WorkbookPart;
                foreach (Row r in wbPart.WorksheetParts.First().Worksheet.Elements<SheetData>().First().Elements<Row>())
                {
                    // ElementAt(1) takes the second cell element stored in the row. That is column
                    // B only when column A has a stored cell, and a row with fewer than two cells
                    // throws.
                    ushort valueStr = GetValue(r.Elements<Cell>().ElementAt(1), wbPart);
                    ls.Add(valueStr);
                }
                return ls;


            }
        }

        /// <summary>
        /// 通过cell取数据
        /// </summary>
        /// <param name="cell">数据所在の单元格</param>
        /// <param name="workbookPart">工作簿部件</param>
        /// <returns>cell中的值</returns>
        private static ushort GetValue(Cell cell, WorkbookPart workbookPart)
        {
            if (cell == null) return 0;

            string value = cell.InnerText;
            // A shared-string cell holds an index into the shared string table, so its text is
            // looked up there before parsing.
            if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
            {
                SharedStringTablePart shareStringPart = workbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();
                if (shareStringPart != null)
                {
                    value = shareStringPart.SharedStringTable.Elements<OpenXmlElement>().ElementAt(int.Parse(value)).InnerText;
                }
            }

            // Convert.ToInt32 with base 16 accepts an optional 0x prefix, so 0x00ff and ff both
            // give 255. The cast to ushort keeps only the low 16 bits.
            return (ushort)Convert.ToInt32(value, 16);

        }

        /// <summary>
        /// 在sheetData中插入数据
        /// </summary>
        /// <param name="sheetData"></param>
        /// <param name="index"></param>
        /// <param name="data"></param>
        private static void AddRow(SheetData sheetData, string index, string data)
        {
            Row row = new Row();

            // These cells carry no shared-string DataType, so GetValue uses their text directly
            // without the shared string table.
            Cell c1 = new Cell(new CellValue(index));
            Cell c2 = new Cell(new CellValue(data)) { DataType = CellValues.String };

            row.Append(c1);
            row.Append(c2);

            sheetData.Append(row);


        }

        /// <summary>
        /// 将寄存器中的数据转存到excel中
        /// </summary>
        /// <param name="extendProp">寄存器属性</param>
        /// <param name="fileName">excel文件路径</param>
        /// <returns>true -- Success; false -- Fail</returns>
        public static Boolean ToFileFromRegisters(ChipICN2260miniExtendProperty extendProp, string fileName)
        {
            try
            {
                // A missing file is first created as an empty one-sheet workbook so that it can be
                // opened for editing.
                if (!File.Exists(fileName))
                {
                    CreateNewExcelFile(fileName);
                }

                using (SpreadsheetDocument xls = SpreadsheetDocument.Open(fileName, true))
                {
                    var wbPart = xls.WorkbookPart;
                    WorksheetPart worksheetPart = wbPart.WorksheetParts.First();
                    SheetData sheetData = worksheetPart.Worksheet.Elements<SheetData>().First();
                    // Existing rows are removed so the sheet ends up with exactly one row per
                    // register.
                    sheetData.RemoveAllChildren<Row>();
                    // Row i+1 holds register i. For example, register 2 holding 0xAB is written as
                    // row 3 with the text 0x00ab.
                    for (int i = 0; i < extendProp.RegisterArray.Length; i++)
                    {
                        // 把reg_value[i]转化为带你0x000的形式
                        AddRow(sheetData, (i + 1).ToString(), "0x" + extendProp.RegisterArray[i].ToString("x4"));
                    }
                    worksheetPart.Worksheet.Save();


                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// 新建excel文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        private static void CreateNewExcelFile(string filePath)
        {
            using (SpreadsheetDocument xls = SpreadsheetDocument.Create(filePath, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbookPart = xls.AddWorkbookPart();
                workbookPart.Workbook = new Workbook();
                WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                worksheetPart.Worksheet = new Worksheet(new SheetData());
                // The Sheets entry names the worksheet Sheet1 and ties it to its part by
                // relationship id, giving the workbook its single sheet.
                workbookPart.Workbook.AppendChild(new Sheets(new Sheet() { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = 1U, Name = "Sheet1" }));
                workbookPart.Workbook.Save();
                xls.Close();
            }
        }
    }
}
