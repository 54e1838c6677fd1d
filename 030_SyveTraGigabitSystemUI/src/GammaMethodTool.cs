/*
 * Reads and writes a three-channel gamma table as an XLSX workbook through NPOI. Import takes the
 * first sheet, uses the first three cells of its first row as dictionary keys, and collects the
 * numbers below each key as that channel's values. Export writes the headers R, G, B and then one
 * row per table index. Both methods catch any exception, log only its message and return false
 * instead of throwing. Export looks up the keys "R", "G" and "B", so it expects a table whose
 * header cells held exactly those strings.
 */
using SyveTra.GigabitSystem.Log;
using System;
using System.Collections.Generic;
using System.IO;

namespace SyveTra.GigabitSystem.UI
{
    public class GammaMethodTool
    {
        public bool ImportGammaTable(string filePath, out Dictionary<string, int[]> gammaTable)
        {
            // The out parameter is assigned before the try block, so callers get a dictionary
            // object even when import fails.
            gammaTable = new Dictionary<string, int[]>();

            try
            {
                using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    var workbook = new NPOI.XSSF.UserModel.XSSFWorkbook(stream);
                    var sheet = workbook.GetSheetAt(0);
                    var gammaRedKey=sheet.GetRow(0).GetCell(0).StringCellValue;
                    var gammaGreenKey = sheet.GetRow(0).GetCell(1).StringCellValue;
                    var gammaBlueKey = sheet.GetRow(0).GetCell(2).StringCellValue;
                    var redValue = new List<int>();
                    var greenValue = new List<int>();
                    var blueValue = new List<int>();
                    // Data starts one row below the header. Rows absent from the sheet come back
                    // null and are skipped, so each channel's list stays aligned with the others.
                    for (var row = sheet.FirstRowNum+1; row <= sheet.LastRowNum; row++)
                    {
                        var r = sheet.GetRow(row);
                        if (r != null)
                        {
                            // The cast truncates fractional cell values, so 12.9 is stored as 12.
                            redValue.Add((int)r.GetCell(0).NumericCellValue);
                            greenValue.Add((int)r.GetCell(1).NumericCellValue);
                            blueValue.Add((int)r.GetCell(2).NumericCellValue);
                        }
                    }
                    gammaTable.Add(gammaRedKey, redValue.ToArray());
                    gammaTable.Add(gammaGreenKey, greenValue.ToArray());
                    gammaTable.Add(gammaBlueKey, blueValue.ToArray());
                }
                return true;
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                return false;
            }
        }

        public bool ExportGammaTable(string path, Dictionary<string, int[]> gammaTable)
        {
            // Accepts only a non-empty path and a table with exactly three entries.
            if (!(!string.IsNullOrEmpty(path) && gammaTable != null && gammaTable.Count > 0) || gammaTable.Count != 3)
            {
                return false;
            }

            if (File.Exists(path))
            {
                // OpenWrite opens an existing file without truncating it, so deleting first stops
                // a longer old file from leaving trailing bytes.
                File.Delete(path);
            }
            var gammaRedValue = gammaTable["R"];
            var gammaGreenValue = gammaTable["G"];
            var gammaBlueValue = gammaTable["B"];
            // Output rows follow the longest channel, and shorter channels are padded with 0. For
            // example, R and G with 256 values and B with 255 give 256 data rows, and B's last
            // cell is 0.
            var maxCount = Math.Max(gammaRedValue.Length, Math.Max(gammaGreenValue.Length, gammaBlueValue.Length));
            try
            {
                var workbook = new NPOI.XSSF.UserModel.XSSFWorkbook();
                var sheet = workbook.CreateSheet("Sheet1");
                var row1 = sheet.CreateRow(0);
                row1.CreateCell(0).SetCellValue("R");
                row1.CreateCell(1).SetCellValue("G");
                row1.CreateCell(2).SetCellValue("B");
                for (int i = 0; i < maxCount; i++)
                {
                    var row = sheet.CreateRow(i + 1);
                    row.CreateCell(0).SetCellValue(i < gammaRedValue.Length ? gammaRedValue[i] : 0);
                    row.CreateCell(1).SetCellValue(i < gammaGreenValue.Length ? gammaGreenValue[i] : 0);
                    row.CreateCell(2).SetCellValue(i < gammaBlueValue.Length ? gammaBlueValue[i] : 0);
                }
                for (int i = 0; i < 3; i++)
                {
                    sheet.AutoSizeColumn(i);
                }
                var file = new FileInfo(path);
                using (var stream = file.OpenWrite())
                {
                    workbook.Write(stream);
                }
                return true;

            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(ex.Message);
                return false;
            }
        }
    }
}
