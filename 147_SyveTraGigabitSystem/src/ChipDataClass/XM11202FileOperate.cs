/*
 * Moves an XM11202G register set between an Excel workbook and a ChipXM11202GRGBVExtendProperty.
 * Reading opens the workbook's Reg sheet through the ACE OLE DB provider into a DataTable. It then
 * unpacks columns 1 to 6 of each row as hex bytes into bits 7:0 through 47:40 of one RegisterArray
 * entry. Writing runs the other way: CreateDataTable packs ConfigRegisterNum + 16 entries into
 * seven text columns, an address plus six hex bytes, and WriteDataTableToExcel stores that table.
 * Both directions count 16 rows beyond ConfigRegisterNum, so a table of N rows reads back as
 * ConfigRegisterNum N - 16.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.IO;
using SyveTra.GigabitSystem.Common;
using System.Diagnostics;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class XM11202FileOperate
    {
        ///// <summary>
        ///// 读取excel文档
        ///// </summary>
        ///// <param name="fileName"></param>
        ///// <param name="dataTable"></param>
        ///// <returns></returns>
        public static bool ReadExcelFile(string fileName, out DataTable dataTable)
        {
            // Set before any early return, so the caller gets null whenever the method fails
            // before the fill completes.
            dataTable = null;
            OleDbConnection dbcon = null;
            try
            {
                if (!File.Exists(fileName))
                {
                    return false;
                }
                string strConn;
                // HDR=YES makes the sheet's first row the column names rather than data, and
                // IMEX=1 asks the provider to read mixed-type columns as text.
                strConn = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName   //fileName指要读取的excel文件路径
                               + ";Extended Properties='Excel 12.0;HDR=YES;IMEX=1;'";

                dbcon = new OleDbConnection(strConn);
                dbcon.Open();

                // Only the sheet named Reg is queried; a workbook without it throws, and the
                // method returns false.
                string sheetName = "Reg$";
                string strExcel = string.Format("SELECT * FROM [{0}]", sheetName);       //查询整个工作表

                OleDbDataAdapter odda = new OleDbDataAdapter(strExcel, dbcon);
                DataSet dsSEFC = new DataSet();
                odda.Fill(dsSEFC, "Reg");                                            //excel 中的表格被读到dsSEFC.Tables["Reg"]中 
                dataTable = dsSEFC.Tables["Reg"];

                return true;
            }
            catch (Exception ex)
            {
                // Any open, query or fill failure is reported only as false; the exception itself
                // is dropped.
                return false;
            }
            finally
            {
                // The connection is closed on every path; on the missing-file return dbcon is
                // still null, hence the check.
                if (dbcon != null)
                {
                    dbcon.Close();
                }
            }
        }

        /// <summary>
        /// Get XM11202G module register conf filw
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="extendProp"></param>
        /// <returns></returns>
        public static bool GetRegisterDataFromFile(string fileName, out ChipXM11202GRGBVExtendProperty extendProp)
        {
            DataTable dataTable = null;
            extendProp = new ChipXM11202GRGBVExtendProperty();
            if (!XM11202FileOperate.ReadExcelFile(fileName, out dataTable))   //参数"fileName"是要被读取的Excel文件路径               
            {
                return false;
            }
            // At least 17 rows are required, because 16 rows are counted outside ConfigRegisterNum
            // and at least one must be left over for it.
            if (dataTable == null || dataTable.Rows.Count <= 16)
            {
                return false;
            }
            try
            {
                // Column 0, the address, is never read; the row position alone picks the entry.
                // Each cell is parsed as a hex byte, so a value above FF, an empty cell or non-hex
                // text throws. More rows than RegisterArray holds also throws. Either case ends in
                // false with extendProp partly filled.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    extendProp.RegisterArray[i] = UlongOperation.SetBitsValue(extendProp.RegisterArray[i], 7, 0, Convert.ToByte(dataTable.Rows[i][1].ToString(), 16));
                    extendProp.RegisterArray[i] = UlongOperation.SetBitsValue(extendProp.RegisterArray[i], 15, 8, Convert.ToByte(dataTable.Rows[i][2].ToString(), 16));
                    extendProp.RegisterArray[i] = UlongOperation.SetBitsValue(extendProp.RegisterArray[i], 23, 16, Convert.ToByte(dataTable.Rows[i][3].ToString(), 16));
                    extendProp.RegisterArray[i] = UlongOperation.SetBitsValue(extendProp.RegisterArray[i], 31, 24, Convert.ToByte(dataTable.Rows[i][4].ToString(), 16));
                    extendProp.RegisterArray[i] = UlongOperation.SetBitsValue(extendProp.RegisterArray[i], 39, 32, Convert.ToByte(dataTable.Rows[i][5].ToString(), 16));
                    extendProp.RegisterArray[i] = UlongOperation.SetBitsValue(extendProp.RegisterArray[i], 47, 40, Convert.ToByte(dataTable.Rows[i][6].ToString(), 16));
                }
                // For example, a sheet with 20 rows gives ConfigRegisterNum 4.
                extendProp.ConfigRegisterNum = dataTable.Rows.Count - 16;

                return true;
            }
            catch (Exception exception)
            {
                Debug.WriteLine(exception.ToString());
                return false;
            }
        }

        public static bool WriteRegisterDataToExcelFile(string fileName, ChipXM11202GRGBVExtendProperty extendProp)
        {
            if (null == extendProp)
            {
                return false;
            }
            DataTable dt;
            // CreateDataTable fails only when an exception is raised while building rows, and then
            // nothing is written to the file.
            if (CreateDataTable(extendProp, out dt))
            {
                return WriteDataTableToExcel(dt, fileName);
            }
            else
            {
                return false;
            }
        }

        public static bool CreateDataTable(ChipXM11202GRGBVExtendProperty extendProp, out DataTable dt)
        {
            // The columns are added before the null check, so dt is never null, even when false is
            // returned.
            dt = new DataTable();
            DataColumn dc;

            dc = new DataColumn("RegisterAddress");
            dt.Columns.Add(dc);

            dc = new DataColumn("RegByte0");
            dt.Columns.Add(dc);
            dc = new DataColumn("RegByte1");
            dt.Columns.Add(dc);
            dc = new DataColumn("RegByte2");
            dt.Columns.Add(dc);
            dc = new DataColumn("RegByte3");
            dt.Columns.Add(dc);
            dc = new DataColumn("RegByte4");
            dt.Columns.Add(dc);
            dc = new DataColumn("RegByte5");
            dt.Columns.Add(dc);

            if (null == extendProp)
            {
                return false;
            }
            try
            {
                // Produces exactly ConfigRegisterNum + 16 rows, the count that
                // GetRegisterDataFromFile turns back into the same ConfigRegisterNum.
                for (int i = 0; i < extendProp.ConfigRegisterNum + 16; i++)
                {
                    // Addresses step by 6 per entry: entry 2 gives 0x1B00000C, stored as
                    // "1B00000C".
                    UInt32 registerAddress = (UInt32)(0x1B000000 + i * 6);
                    byte regBit0 = (byte)UlongOperation.GetBitsValue(extendProp.RegisterArray[i], 7, 0);
                    byte regBit1 = (byte)UlongOperation.GetBitsValue(extendProp.RegisterArray[i], 15, 8);
                    byte regBit2 = (byte)UlongOperation.GetBitsValue(extendProp.RegisterArray[i], 23, 16);
                    byte regBit3 = (byte)UlongOperation.GetBitsValue(extendProp.RegisterArray[i], 31, 24);
                    byte regBit4 = (byte)UlongOperation.GetBitsValue(extendProp.RegisterArray[i], 39, 32);
                    byte regBit5 = (byte)UlongOperation.GetBitsValue(extendProp.RegisterArray[i], 47, 40);

                    // Every cell is a string: X8 gives eight upper-case hex digits and X2 gives
                    // two, so byte 10 becomes "0A".
                    dt.Rows.Add(new object[] { registerAddress.ToString("X8"), regBit0.ToString("X2"), regBit1.ToString("X2"), regBit2.ToString("X2"), regBit3.ToString("X2"), regBit4.ToString("X2"), regBit5.ToString("X2") });
                }

                return true;
            }
            catch (Exception ex)
            {
                // The failure is only logged to the debug output; the caller sees false, with dt
                // holding the rows built so far.
                Debug.WriteLine(ex.ToString());
                return false;
            }
        }
    }
}
