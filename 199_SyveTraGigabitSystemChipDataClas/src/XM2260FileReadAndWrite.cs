/*
 * Loads and saves ICN2260 register words as an Excel workbook through the Open XML SDK. Reading
 * takes the first worksheet, parses the second cell of each row as hexadecimal text, and fills a
 * new ChipICN2260ExtendProperty in row order. Writing clears that sheet and adds one row per
 * register, holding a 1-based index and the value as 0x plus four hex digits. If the file is
 * missing, an empty workbook is created first. Both public methods catch every exception and
 * report failure only as false.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class XM2260FileReadAndWrite
    {
        #region(读取XLS文件数据)
        /// <summary>
        /// 从文件中读取数据 
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="chipProperty">芯片属性集</param>
        /// <returns></returns>
        public static bool ReadRegisterDataFromFile(string fileName, out ChipICN2260ExtendProperty chipProperty)
        {
            // The out parameter is assigned before the try, so on false the caller still gets an
            // object, possibly partly filled.
            chipProperty = new ChipICN2260ExtendProperty();
            try
            {
                // Row order, not the index column, decides which word each value fills. Fewer rows
                // than RegisterArray words makes rows[i] throw, which returns false; extra rows
                // are ignored.
                List<ushort> rows = GetRows(fileName);
                // 写寄存器
                for (int i = 0; i < chipProperty.RegisterArray.Length; i++)
                {
                    chipProperty.RegisterArray[i] = rows[i];
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static List<ushort> GetRows(string fileName)
        {
            List<ushort> registers = new List<ushort>();
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(fileName, false))
            {
                WorkbookPart wbPart = document.WorkbookPart;
                Worksheet theWorksheet = wbPart.WorksheetParts.First().Worksheet;
                SheetData theSheetData = theWorksheet.Elements<SheetData>().First();
                foreach (Row r in theSheetData.Elements<Row>())
                {
                    // Takes the second cell present in the row, the value column that
                    // ToFileFromRegisters writes; a row with fewer than two cells throws.
                    Cell cell = r.Elements<Cell>().ElementAt(1);
                    ushort value = GetValue(cell, wbPart);

                    registers.Add(value);
                }

                return registers;
            }
        }

        private static ushort GetValue(Cell cell, WorkbookPart workbookPart)
        {
            if (cell == null)
            {
                return 0;
            }

            string value = cell.InnerText;
            // A shared-string cell holds an index into the shared string table, so its text is
            // looked up there; text cells written by AddRow are read directly.
            if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
            {
                SharedStringTablePart stringTablePart = workbookPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();
                if (stringTablePart != null)
                {
                    value = stringTablePart.SharedStringTable.ElementAt(Int32.Parse(value)).InnerText;
                }
            }

            // Parsed as base 16, which accepts a 0x prefix, so 0x00ff gives 255. Values above
            // 0xFFFF wrap in the ushort cast, and text that is not hex throws.
            return (ushort)Convert.ToInt32(value, 16);
        }
        #endregion

        #region(写数据DataTable到File文件)

        private static void AddRow(SheetData sheetData, string index, string data)
        {
            Row rowHeader = new Row();
            Cell cellIndex = new Cell(new CellValue(index));
            // The index cell has no DataType, while the value cell is typed String so the hex text
            // is stored as text.
            Cell cellData = new Cell(new CellValue(data)) { DataType = CellValues.String };

            rowHeader.Append(cellIndex);
            rowHeader.Append(cellData);
            sheetData.Append(rowHeader);
        }

        /// <summary>
        /// 从表单中将数据写入到文件
        /// </summary>
        /// <returns></returns>
        public static bool ToFileFromRegisters(ChipICN2260ExtendProperty extendProp, string fileName)
        {
            try
            {
                // A missing file gets an empty one-sheet workbook first, so opening it in edit
                // mode succeeds.
                if (!File.Exists(fileName))
                {
                    CreateNewExcelFile(fileName);
                }
                using (SpreadsheetDocument document = SpreadsheetDocument.Open(fileName, true))
                {
                    WorksheetPart worksheetPart = document.WorkbookPart.WorksheetParts.First();

                    SheetData sheetData = worksheetPart.Worksheet.Elements<SheetData>().First();
                    // Existing rows are removed first, so the sheet ends up holding only the
                    // current registers, in order.
                    sheetData.RemoveAllChildren<Row>();
                    for (int i = 0; i < extendProp.RegisterArray.Length; i++)
                    {
                        // Row i + 1 holds register i as lowercase hex padded to four digits, so
                        // 4660 becomes 0x1234.
                        AddRow(sheetData, (i + 1).ToString(), "0x" + extendProp.RegisterArray[i].ToString("x4"));
                    }
                    worksheetPart.Worksheet.Save();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void CreateNewExcelFile(string filePath)
        {
            //将数据写入到Excel文件中
            using (SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Create(filePath, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                //实例化一个Workbook对象
                WorkbookPart workbookPart = spreadsheetDocument.AddWorkbookPart();
                workbookPart.Workbook = new Workbook(new Sheets());

                //实例化一个工作表对象
                WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                worksheetPart.Worksheet = new Worksheet(new SheetData());
                // Links the new worksheet part into the workbook's Sheets list by its relationship
                // id, under the name Sheet1.
                workbookPart.Workbook.GetFirstChild<Sheets>().Append(new Sheet { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = 1U, Name = "Sheet1" });

                //保存Workbook到文件中
                workbookPart.Workbook.Save();
                spreadsheetDocument.Close();
            }
        }

        #endregion
    }
}
