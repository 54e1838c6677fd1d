/*
 * Converts chip register data between an Excel workbook and a ChipXM10480GRGBVExtendProperty. For
 * reading, ReadExcelFile loads the sheet named Reg into a DataTable over OLE DB, and
 * GetRegisterDataFromFile then parses six hex columns from each row into one RegisterArray entry.
 * Writing runs the other way: CreateDataTable formats ConfigRegisterNum + 16 entries as an address
 * column plus six hex byte columns, and WriteRegisterDataToExcelFile passes that table to
 * WriteDataTableToExcel. Failures are reported by returning false.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.IO;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class XM10480FileOperate
    {
        /// <summary>
        /// Returns true with dataTable set only when the file exists and the query succeeds. A
        /// missing file or any OLE DB error leaves dataTable null and returns false.
        /// </summary>
        public static bool ReadExcelFile(string fileName, out DataTable dataTable)
        {
            dataTable = null;
            OleDbConnection oleDbConnection = null;
            try
            {
                if (!File.Exists(fileName))
                {
                    return false;
                }    

                // 创建数据库连接
                oleDbConnection = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + ";Extended Properties='Excel 12.0;HDR=YES;IMEX=1;'");
                oleDbConnection.Open();

                // 使用DataAdapter来传输数据
                OleDbDataAdapter oleAdapter = new OleDbDataAdapter("SELECT * FROM [Reg$]", oleDbConnection);
                DataSet dataSet = new DataSet();    // DataSet数据中包含的DataTable数据表
                oleAdapter.Fill(dataSet, "Reg");        // 数据库连接的表名(数据填充到数据集)
                dataTable = dataSet.Tables["Reg"];  // 获取名称为"Reg"的数据集中的DataTable表

                return true;
            }
            catch (Exception err)
            {
                err.ToString();
                return false;
            }
            finally
            {
                // Runs on success and failure alike. The null check covers the missing-file return
                // and a failing constructor, where no connection exists.
                if (oleDbConnection != null)
                {
                    oleDbConnection.Close();
                }            
            }
        }

        /// <summary>
        /// extendProp is always a fresh object, even when false is returned, so callers must check
        /// the result before using it.
        /// </summary>
        public static bool GetRegisterDataFromFile(string fileName, out ChipXM10480GRGBVExtendProperty extendProp)
        {
            DataTable dataTable = null;
            extendProp = new ChipXM10480GRGBVExtendProperty();
            if (!ReadExcelFile(fileName, out dataTable))
                return false;
            // At least 17 data rows are needed so that ConfigRegisterNum comes out positive.
            if (dataTable == null || dataTable.Rows.Count <= 16)//16 表示前16行是芯片相关的寄存器
                return false;
            try
            { 
                // Rows beyond the array's capacity are ignored. For example, 40 rows with a
                // 30-entry array give max 30 and ConfigRegisterNum 14.
                int max = Math.Min(dataTable.Rows.Count, extendProp.RegisterArray.Length);
                //XM10480G_Reg.xlsx后几行数据是多余的,说明2.0之前的老Excel太长了
                for (int i = 0; i < max; i++)
                {
                    // Column 0, the address, is skipped; columns 1 to 6 hold hex bytes that go
                    // into bit ranges 7..0 up to 47..40 of the entry. A cell that is not hex or
                    // exceeds FF makes Convert.ToByte throw, and the whole read fails.
                    extendProp.RegisterArray[i] = UlongOperation.SetBitsValue(extendProp.RegisterArray[i], 7, 0, Convert.ToByte(dataTable.Rows[i][1].ToString(), 16));
                    extendProp.RegisterArray[i] = UlongOperation.SetBitsValue(extendProp.RegisterArray[i], 15, 8, Convert.ToByte(dataTable.Rows[i][2].ToString(), 16));
                    extendProp.RegisterArray[i] = UlongOperation.SetBitsValue(extendProp.RegisterArray[i], 23, 16, Convert.ToByte(dataTable.Rows[i][3].ToString(), 16));
                    extendProp.RegisterArray[i] = UlongOperation.SetBitsValue(extendProp.RegisterArray[i], 31, 24, Convert.ToByte(dataTable.Rows[i][4].ToString(), 16));
                    extendProp.RegisterArray[i] = UlongOperation.SetBitsValue(extendProp.RegisterArray[i], 39, 32, Convert.ToByte(dataTable.Rows[i][5].ToString(), 16));
                    extendProp.RegisterArray[i] = UlongOperation.SetBitsValue(extendProp.RegisterArray[i], 47, 40, Convert.ToByte(dataTable.Rows[i][6].ToString(), 16));
                }
                extendProp.ConfigRegisterNum = max - 16;
                return true;
            }
            catch(Exception err)
            {
                return false;
            }
        }

       /// <summary>
       /// 将寄存器数据写入Excel文件中
       /// </summary>
        public static bool WriteRegisterDataToExcelFile(string fileName, ChipXM10480GRGBVExtendProperty extendProp)
        {
            // Builds the table first and writes it only if building succeeded; if either step
            // fails, the method returns false.
            if (extendProp == null)
                return false;
            DataTable dt; 
            if (!CreateDataTable(extendProp, out dt))
                return false;
            if (!WriteDataTableToExcel(dt, fileName))
                return false;
            return true;          
        }
        /// <summary>
        /// 创建DataTable, 并填充寄存器数据
        /// </summary>
        public static bool CreateDataTable(ChipXM10480GRGBVExtendProperty extendProp, out DataTable dt)
        {
            // The columns are added before the null check, so dt is a non-null table with no rows
            // even when false is returned.
            dt = new DataTable();
            dt.Columns.Add(new DataColumn("RegisterAddress"));
            dt.Columns.Add(new DataColumn("RegByte0"));
            dt.Columns.Add(new DataColumn("RegByte1"));
            dt.Columns.Add(new DataColumn("RegByte2"));
            dt.Columns.Add(new DataColumn("RegByte3"));
            dt.Columns.Add(new DataColumn("RegByte4"));
            dt.Columns.Add(new DataColumn("RegByte5"));
            if (extendProp == null)
                return false;
            try
            {
                // Emits the 16 leading entries plus ConfigRegisterNum more. If that count exceeds
                // RegisterArray's length, the indexer throws and the catch returns false.
                for (int i = 0; i < extendProp.ConfigRegisterNum + 16; ++i)
                {
                    // Each entry takes 6 bytes from base 0x1B000000; for example, i = 2 gives
                    // 0x1B00000C, written as "1B00000C".
                    uint address = 0x1B000000 + (uint)i * 6;
                    byte byte1 = (byte)UlongOperation.GetBitsValue(extendProp.RegisterArray[i], 7, 0);
                    byte byte2 = (byte)UlongOperation.GetBitsValue(extendProp.RegisterArray[i], 15, 8);
                    byte byte3 = (byte)UlongOperation.GetBitsValue(extendProp.RegisterArray[i], 23, 16);
                    byte byte4 = (byte)UlongOperation.GetBitsValue(extendProp.RegisterArray[i], 31, 24);
                    byte byte5 = (byte)UlongOperation.GetBitsValue(extendProp.RegisterArray[i], 39, 32);
                    byte byte6 = (byte)UlongOperation.GetBitsValue(extendProp.RegisterArray[i], 47, 40);
                    // Each byte becomes two uppercase hex digits, the form that
                    // GetRegisterDataFromFile parses back with Convert.ToByte(..., 16).
                    dt.Rows.Add(new object[] { address.ToString("X8"), byte1.ToString("X2") , byte2.ToString("X2"), byte3.ToString("X2"), byte4.ToString("X2"), byte5.ToString("X2"), byte6.ToString("X2")});                                  
                }
                return true;
            }
            catch(Exception err)
            {
                return false;
            }
        }
    }
}
