/*
 * Reads the first worksheet of an .xls or .xlsx file into one ScanBoardRegionInfo per cabinet.
 * Below two header rows, each row holds a leading cell and then five cells per cabinet: ID, start
 * column, start row, width and height. Reading runs in the constructor, and errors are caught and
 * reported through ErrorMsg, which GetErrorMsg turns into localized text. The whole screen's width
 * and height are summed into ScanBoardSize only when every cabinet parses. PackagingDatatable
 * separately builds an empty table with localized column headers.
 */
using SyveTra.GigabitSystem.Common;
using Nova.Correct.QuickViewCorrect;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.IO;
using SyveTra.GigabitSystem.Log;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 加载并解析excel文档
    /// </summary>
    public class LoadExcelScanBoardInfo
    {
        /// <summary>
        /// 屏体大小
        /// </summary>
        public Size ScanBoardSize { get; set; }
        /// <summary>
        /// 导入的Excel路径
        /// </summary>
        private string _path = string.Empty;
        /// <summary>
        /// 源MRV地址集合
        /// </summary>
        public List<ScanBoardRegionInfo> AllScanBoardRegionInfo = new List<ScanBoardRegionInfo>();
        /// <summary>
        /// 导入Excel时的错误类型
        /// </summary>
        public CaseIDFileErrorType ErrorMsg = CaseIDFileErrorType.None;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Path">导入的Excel路径</param>
        public LoadExcelScanBoardInfo(string Path)
        {
            // Parsing runs here, so ErrorMsg, AllScanBoardRegionInfo and ScanBoardSize are final
            // once construction returns.
            _path = Path;
            //加载excel,解析数据
            ReadExcel();
        }
        /// <summary>
        /// 获取错误信息
        /// </summary>
        /// <returns></returns>
        public string GetErrorMsg()
        {
            string MsgNoFoundMRV = string.Empty;
            // Each error type is looked up in the language table of Frm_CorrectionConfig, with
            // built-in Chinese text when the key is missing; None yields an empty string.
            switch (ErrorMsg)
            {
                case CaseIDFileErrorType.FileTypeError:
                    if (!CustomTransform.GetLanguageString("CabinetIDFileTypeError", UI.Frm_CorrectionConfig.HsLangTable, out MsgNoFoundMRV))
                    {
                        MsgNoFoundMRV = "文件类型有误，解析失败";
                    }
                    break;
                case CaseIDFileErrorType.FileDataError:
                    if (!CustomTransform.GetLanguageString("CabinetIDFileDataError", UI.Frm_CorrectionConfig.HsLangTable, out MsgNoFoundMRV))
                    {
                        MsgNoFoundMRV = "数据格式有误，解析失败";
                    }
                    break;
                case CaseIDFileErrorType.CaseIDisNone:
                    if (!CustomTransform.GetLanguageString("CabinetIDisNone", UI.Frm_CorrectionConfig.HsLangTable, out MsgNoFoundMRV))
                    {
                        MsgNoFoundMRV = "箱体ID不能为空";
                    }
                    break;
                case CaseIDFileErrorType.None:
                    break;
                default:
                    break;
            }
            return MsgNoFoundMRV;
        }
        /// <summary>
        /// Description :包装DataTable
        /// Date:2016/3/12    
        /// </summary>
        public void PackagingDatatable(out DataTable unrightful)
        {
            // These initial values are discarded, because an out argument is always assigned by
            // the callee, so each failed lookup below restores the same default.
            string strCabinetID1 = "选中箱体的ID";
            string strCabinetSize1 = "选中箱体的大小（宽,高）";
            string strCabinetID2 = "导入箱体的ID";
            string strCabinetSize2 = "导入箱体的大小（宽,高）";
            string strCabinetLocation = "选中箱体的位置";
            unrightful = new DataTable();
            if (!CustomTransform.GetLanguageString("strCheckedCabinetID", UI.Frm_CorrectionConfig.HsLangTable, out strCabinetID1))
            {
                strCabinetID1 = "选中箱体的ID";
            }
            if (!CustomTransform.GetLanguageString("strImportedCabinetID", UI.Frm_CorrectionConfig.HsLangTable, out strCabinetID2))
            {
                strCabinetID2 = "导入箱体的ID";
            }
            if (!CustomTransform.GetLanguageString("strCheckedCabinetLocation", UI.Frm_CorrectionConfig.HsLangTable, out strCabinetLocation))
            {
                strCabinetLocation = "选中箱体的位置";
            }
            if (!CustomTransform.GetLanguageString("strCheckedCabinetSize", UI.Frm_CorrectionConfig.HsLangTable, out strCabinetSize1))
            {
                strCabinetSize1 = "选中箱体的大小（宽,高）";
            }
            if (!CustomTransform.GetLanguageString("strImportedCabinetSize", UI.Frm_CorrectionConfig.HsLangTable, out strCabinetSize2))
            {
                strCabinetSize2 = "导入箱体的大小（宽,高）";
            }
            // Five localized headers plus a fixed "msg" column; the table is returned with no
            // rows.
            unrightful.Columns.Add(strCabinetID1);
            unrightful.Columns.Add(strCabinetSize1);
            unrightful.Columns.Add(strCabinetID2);
            unrightful.Columns.Add(strCabinetSize2);
            unrightful.Columns.Add(strCabinetLocation);
            unrightful.Columns.Add("msg");
        }

        #region Excel读取

        /// <summary>
        /// 读取Excel
        /// </summary>
        private void ReadExcel()
        {
            // Any exception while reading or parsing, such as a missing row, a blank numeric cell
            // or a non-integer value, ends as FileDataError.
            try
            {
                //获取文件扩展名     
                string fileType = System.IO.Path.GetExtension(_path).ToLower();
                IWorkbook workbook;
                //读取文件
                using (FileStream file = new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The extension alone picks the parser: .xlsx uses XSSF, .xls uses HSSF, and
                    // anything else ends with FileTypeError before any sheet is read.
                    if (fileType == ".xlsx")
                    {
                        workbook = new XSSFWorkbook(file);
                    }
                    else if (fileType == ".xls")
                    {
                        workbook = new HSSFWorkbook(file);
                    }
                    else
                    {
                        workbook = null;
                    }
                    if (workbook == null)
                    {
                        ErrorMsg = CaseIDFileErrorType.FileTypeError;
                        return;
                    }
                    //获取工作表
                    ISheet sheet = workbook.GetSheetAt(0);
                    //获取单行索引
                    IRow FirstRow = sheet.GetRow(sheet.FirstRowNum + 1);
                    // Walks the second row backwards from its end in steps of five until a
                    // non-empty cell is found, which is taken as the start of the last cabinet
                    // block. Example: 11 cells (one leading cell plus two blocks of five) give
                    // index 6 at i=1, so cols=6 and (6+4)/5 = 2 cabinet columns.
                    int cols = 0;
                    //获取单列索引
                    for (int i = 1; i < FirstRow.LastCellNum; i++)
                    {
                        var indexRow = GetValueType(FirstRow.Cells[FirstRow.LastCellNum - 5 * i]);
                        if (null != indexRow)
                        {
                            cols = FirstRow.LastCellNum - 5 * i;
                            break;
                        }
                    }
                    //箱体的列数
                    int scannerCols = (cols + 4) / 5;
                    //箱体的行数
                    int scannerRows = sheet.LastRowNum + 1 - 2;
                    //箱体宽
                    int ScannerWidth = 0;
                    //箱体高
                    int scannerHeight = 0;
                    // Starting from the total row count minus the two header rows, each trailing
                    // row whose first cell is empty is dropped until one with a value is found.
                    // Example: LastRowNum 7 gives 6; if rows 7 and 6 are blank in column 0, 4 data
                    // rows remain.
                    for (int i = sheet.LastRowNum; i > -1; i--)
                    {
                        IRow DataRow = sheet.GetRow(i);
                        var MrvId = GetValueType(DataRow.Cells[0]);
                        if (null != MrvId)
                        {
                            break;
                        }
                        scannerRows -= 1;
                    }

                    //循环每行每列，储存每行每列的坐标及MRV地址
                    for (int row = 0; row < scannerRows; row++)
                    {
                        //循环循环每行每列,储存每行每列坐标及MRV地址
                        for (int col = 0; col < scannerCols; col++)
                        {
                            ScanBoardRegionInfo scanBoardRegionInfo = new ScanBoardRegionInfo();
                            // Data starts at sheet row 2, and cabinet col uses cells 5*col+1 to
                            // 5*col+5. Numeric cells come back as double, whose text (e.g. "100")
                            // parses as ushort, while a fraction, a negative or a value over 65535
                            // throws.
                            ushort startColIndex = ushort.Parse(GetValueType((sheet.GetRow(row + 2).Cells[5 * col + 2])).ToString());
                            ushort startRowIndex = ushort.Parse(GetValueType((sheet.GetRow(row + 2).Cells[5 * col + 3])).ToString());
                            ushort width = ushort.Parse(GetValueType((sheet.GetRow(row + 2).Cells[5 * col + 4])).ToString());
                            ushort height = ushort.Parse(GetValueType((sheet.GetRow(row + 2).Cells[5 * col + 5])).ToString());
                            string MrvID = GetValueType(sheet.GetRow(row + 2).Cells[5 * col + 1]) == null ? "" : GetValueType(sheet.GetRow(row + 2).Cells[5 * col + 1]).ToString();
                            // The four numbers are parsed before this check, so a wholly empty
                            // block fails as FileDataError rather than CaseIDisNone.
                            if (!string.IsNullOrWhiteSpace(MrvID))
                            {
                                scanBoardRegionInfo.MrvID = MrvID;
                                scanBoardRegionInfo.CabinetCorrectLocationSize = new CabinetCorrectLocationSize();
                                scanBoardRegionInfo.CabinetCorrectLocationSize.StartCol = startColIndex;
                                scanBoardRegionInfo.CabinetCorrectLocationSize.StartRow = startRowIndex;
                                scanBoardRegionInfo.CabinetCorrectLocationSize.Width = width;
                                scanBoardRegionInfo.CabinetCorrectLocationSize.Height = height;
                                scanBoardRegionInfo.RowIndexInScreen = row;
                                scanBoardRegionInfo.ColIndexInScreen = col;
                                // Widths are summed along the first row and heights down the first
                                // column. Example: a 2×2 grid of 100×100 cabinets gives 200×200.
                                if (row == 0)
                                    ScannerWidth += width;
                                if (col == 0)
                                    scannerHeight += height;
                                // Each cabinet gets a fresh GUID and is marked valid here.
                                Nova.Equipment.Protocol.TGProtocol.ScannerIDInfo scannerIDInfo = new Nova.Equipment.Protocol.TGProtocol.ScannerIDInfo();
                                scannerIDInfo.UserModeID = MrvID;
                                //已验证
                                scannerIDInfo.IsValid = true;
                                scannerIDInfo.ScannerGUID = Guid.NewGuid();

                                scanBoardRegionInfo.MrvIDObject = scannerIDInfo;

                                AllScanBoardRegionInfo.Add(scanBoardRegionInfo);
                            }
                            else
                            {
                                // Stops at the first cabinet with an empty ID; regions already
                                // added stay in AllScanBoardRegionInfo, and ScanBoardSize keeps
                                // its default.
                                ErrorMsg = CaseIDFileErrorType.CaseIDisNone;
                                return;
                            }

                        }

                    }
                    // Reached only when every cell parsed and every ID was present.
                    ScanBoardSize = new Size(ScannerWidth, scannerHeight);
                }
            }
            catch (Exception ex)
            {
                // The message and stack trace go to the system log, and the using block still
                // closes the file stream.
                SystemLogCtrl.Error("LoadExcelScanBoardInfo:ReadExcel:Tag:" + ex.Message + ":Ex:" + ex.StackTrace);
                ErrorMsg = CaseIDFileErrorType.FileDataError;
                return;
            }
            return;

        }
        /// <summary>
        /// 获得cell类型
        /// </summary>
        /// <param name="cell">获得cell</param>
        /// <returns></returns>
        static object GetValueType(ICell cell)
        {
            // Maps a cell to a plain object: null for a missing or blank cell, bool, a double for
            // any number, a string, or the error code. Any other type gives its formula text
            // prefixed with "=", so a formula in a numeric field later fails the ushort parse.
            if (cell == null)
                return null;
            switch (cell.CellType)
            {
                case CellType.Blank: //BLANK:
                    return null;
                case CellType.Boolean: //BOOLEAN:
                    return cell.BooleanCellValue;
                case CellType.Numeric: //NUMERIC:
                    return cell.NumericCellValue;
                case CellType.String: //STRING:
                    return cell.StringCellValue;
                case CellType.Error: //ERROR:
                    return cell.ErrorCellValue;
                default:
                    return "=" + cell.CellFormula;
            }
        }
        #endregion
    }
}
