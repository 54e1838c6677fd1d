/*
 * Loads the sheet named Reg from an Excel workbook into a DataTable through the ACE OLE DB
 * provider, and reports success as a bool instead of throwing.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class XM10486FileOperate
    {
        /// <summary>
        /// 读取Excel文件中Reg表的数据到dataTable
        /// </summary>
        /// <param name="fileName">要读取的文件名</param>
        /// <param name="dataTable">输出，读取的到dataTable</param>
        /// <returns>true:成功;false:失败</returns>
        public static bool ReadExcelFile(string fileName, out DataTable dataTable)
        {
            dataTable = null;
            OleDbConnection conn = null;

            try
            {
                // A missing file returns false before any connection is made, so dataTable stays
                // null.
                if (!File.Exists(fileName))
                {
                    return false;
                }

                OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
                builder.Provider = "Microsoft.ACE.OLEDB.12.0";
                builder.DataSource = fileName;
                // HDR=YES takes the first sheet row as column names, and IMEX=1 reads mixed-type
                // columns as text.
                builder["Extended Properties"] = "Excel 12.0;HDR=YES;IMEX=1;";
                conn = new OleDbConnection(builder.ConnectionString);

                conn.Open();
                OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM [Reg$]", conn);
                DataSet ds = new DataSet();
                // Fill names the new table Reg, which is the key used to fetch it on the next
                // line.
                adapter.Fill(ds, "Reg");
                dataTable = ds.Tables["Reg"];

                return true;
            }
            catch (Exception ex)
            {
                ex.ToString();
                return false;
            }
            finally
            {
                // Runs on every path, including the early return and the exception branch, so an
                // opened connection is closed whether or not Fill succeeded.
                if (conn != null)
                    conn.Close();
            }

        }
    }
}
