using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public static class RegisterExcelFile
    {
        /// <summary>
        /// 将DataTable写入Excel文件: a new workbook (an existing file is replaced) whose sheet "Reg" holds
        /// the table's columns and rows as text, through the same ACE OLE DB provider that the XM chips'
        /// ReadExcelFile reads it with (147's XM11202 and 151's XM10480 register files). Returns false when any step throws.
        /// </summary>
        public static bool WriteDataTableToExcel(DataTable dataTable, string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }
                using (OleDbConnection connection = new OleDbConnection("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + fileName + ";Extended Properties='Excel 12.0 Xml;HDR=YES;'"))
                {
                    connection.Open();
                    string[] names = dataTable.Columns.Cast<DataColumn>().Select(c => "[" + c.ColumnName + "]").ToArray();
                    using (OleDbCommand create = new OleDbCommand("CREATE TABLE [Reg] (" + string.Join(",", names.Select(n => n + " varchar(255)")) + ")", connection))
                    {
                        create.ExecuteNonQuery();
                    }
                    string insertText = "INSERT INTO [Reg] (" + string.Join(",", names) + ") VALUES (" + string.Join(",", names.Select(n => "?")) + ")";
                    foreach (DataRow row in dataTable.Rows)
                    {
                        using (OleDbCommand insert = new OleDbCommand(insertText, connection))
                        {
                            foreach (object value in row.ItemArray)
                            {
                                insert.Parameters.AddWithValue("?", Convert.ToString(value));
                            }
                            insert.ExecuteNonQuery();
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
