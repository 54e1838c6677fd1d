/*
 * Wraps a Jet OLE DB connection to an Access database. It runs SELECT queries into DataTables with
 * positional column names, runs non-query SQL, creates a database file and table through ADOX, and
 * bulk-inserts rows into a fixed table. The query methods open and close the single connection
 * field themselves, so calls on one instance must not overlap. The path given to the path
 * constructor is kept in a static field that the default constructor and CreateAccessTable read,
 * so every instance uses the path passed last.
 */
using System;
using System.Data;
using ADOX;
using ADODB;
using System.Data.OleDb;

namespace Nova.Correct.Application
{
   public class SqlLiteDBConvertToAccessDB
    {
       /// <summary>
       /// Format template where {0} receives the file path. The Engine Type part sets the Jet file
       /// format.
       /// </summary>
       private string _connectStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Engine Type=5";
       private string conn_str = null;
       private OleDbConnection ole_connection = null;
       private OleDbCommand ole_command = null;
       private OleDbDataReader ole_reader = null;
       private DataTable dt = null;
       /// <summary>
       /// Static and shared by every instance; only the path constructor assigns it.
       /// </summary>
       private static string _filePath = string.Empty;

       public SqlLiteDBConvertToAccessDB()
       {
          // _filePath is static and is never set here: it holds the path last given to the other
          // constructor, and is empty (an empty data source) before any such call.
          conn_str = string.Format(_connectStr, _filePath);
          InitDB();
       }
       /// <summary>
       /// 构造函数
       /// </summary>
       /// <param name="db_path">基础库路径</param>
       public SqlLiteDBConvertToAccessDB(string db_path)
       {
           // Unlike the template, this string wraps the path in single quotes and has no Engine
           // Type part. Storing the path overwrites _filePath for all instances.
           conn_str = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source='" + db_path + "'";
           _filePath = db_path;
            InitDB();
       }
       /// <summary>
       /// 初始化DB
       /// </summary>
       private void InitDB()
       {
           // The connection is only created here, not opened. Each query method opens it and
           // closes it in its finally block.
           ole_connection = new OleDbConnection(conn_str);
           ole_command = new OleDbCommand();
       }
       /// <summary>
       /// convert OleDbReader To DataTable
       /// </summary>
       /// <param name="reader">解析数据读取器</param>
       /// <returns>datatable类型数据</returns>
       private DataTable ConvertOleDbReaderToDataTable(ref OleDbDataReader reader)
       {
         DataTable dataTable=null;
         DataRow newRow=null;
         int Field_Count=0;
         int i=0;
         // Columns are named by position ("0", "1", ...), so a reader with fields Id and Name
         // yields columns "0" and "1". Source names and types are dropped, and each value, DBNull
         // included, is copied as an object.
         Field_Count=reader.FieldCount;
         dataTable=BuildAndInitDataTable(Field_Count);
         // A reader with no fields yields null rather than an empty table.
         if(dataTable==null)
             {
               return null;
             }
         while(reader.Read())
         {
          newRow=dataTable.NewRow();
          for(i=0;i<Field_Count;i++)
          {
            newRow[i]=reader[i];
          }
          dataTable.Rows.Add(newRow);
         }
        return dataTable;  
       }
       /// <summary>
       /// BuildAndInitDataTable
       /// </summary>
       /// <param name="Field_Count">数量</param>
       /// <returns>数据表</returns>
       private DataTable BuildAndInitDataTable(int Field_Count)
       {
          DataTable table=null;
          DataColumn column=null;
          int i=0;
          if(Field_Count<=0)
          {
            return null;
          }
          table=new DataTable();
          for(i=0;i<Field_Count;i++)
          {
             column=new DataColumn(i.ToString());
             table.Columns.Add(column);
          }
          return table;
       }
       /// <summary>
       /// 从DB获取数据表
       /// </summary>
       /// <param name="strSql">Sql语句</param>
       /// <returns>Datatable格式的</returns>
       public DataTable GetDataTableFromDB(string strSql)
       {
         // No query is attempted without a connection string.
         if(conn_str==null)
         {
          return null;
         }

        try{
         ole_connection.Open();
         // If Open did not leave the connection open, null is returned; the finally block still
         // runs.
         if(ole_connection.State==ConnectionState.Closed)
         {
            return null;
         }
         ole_command.CommandText=strSql;
         ole_command.Connection=ole_connection;
         ole_reader=ole_command.ExecuteReader(CommandBehavior.Default);
         // dt is a field; it is reset to null when this query fails.
         dt=ConvertOleDbReaderToDataTable(ref ole_reader);
         ole_reader.Close();
         ole_reader.Dispose();
      }
      catch(Exception ex)
       {
         // Errors are only written to the console and null is returned.
         Console.WriteLine(ex.ToString());
         dt = null;
       }
      finally
      {
      if(ole_connection.State!=ConnectionState.Closed)
        ole_connection.Close();
      }
       // Null on any failure, and also when the query returned no fields.
       return dt;
      }
       /// <summary>
       /// 创建Access表
       /// </summary>
       /// <param name="tableName">表名</param>
       /// <param name="colums">表列名</param>
       /// <returns>是否成功</returns>
       public bool CreateAccessTable(string tableName,DataColumnCollection colums)
       {
           // The same ADOX catalog creates the file when it is missing, and later, once attached
           // to a connection, appends the table.
           Catalog p_objCatalog = new CatalogClass();		 //创建ADOX
           bool isSuccess = true;
           // An existing file is reused. Only a missing file is created, and a failed create makes
           // the method return false without touching any table.
           if (!System.IO.File.Exists(_filePath))
           {
               //创建数据库
               try
               {
                   p_objCatalog.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _filePath + ";Jet OLEDB:Engine Type=5");
               }
               catch
               {
                   isSuccess = false;
               }
           }
           if (isSuccess)
           {
               // The connection is opened before the try block, so a failure to open propagates as
               // an exception instead of returning false.
               ADODB.Connection p_objConnection = new ADODB.ConnectionClass();
               //初始化一个连接到数据库的链接字符串
               p_objConnection.Open("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _filePath, null, null, -1);
               try
               {
               p_objCatalog.ActiveConnection = p_objConnection;

               Table objTable = new ADOX.TableClass();

               objTable.Name = tableName;
               foreach (DataColumn col in colums)
               {
                   // A column named ModleID becomes text with size 10. Every other column becomes
                   // an unsigned small integer, whatever its DataColumn type; for example, a
                   // string column Name still gets a numeric type.
                   if (col.ColumnName.Equals("ModleID"))
                       objTable.Columns.Append(col.ColumnName, ADOX.DataTypeEnum.adLongVarChar, 10);
                   else
                       objTable.Columns.Append(col.ColumnName, ADOX.DataTypeEnum.adUnsignedSmallInt, 20);
               }
               // An exception from Append propagates after the finally block closes the
               // connection, so true is not returned.
               p_objCatalog.Tables.Append(objTable);		//创建数据		
               }
               finally
               {
                   p_objConnection.Close();
               }
           }
           // True means the file existed or was created, and the table was appended without an
           // exception.
           return isSuccess;
       }


       /// <summary>
       /// Returns the count from ExecuteNonQuery. It returns 0 when the connection did not open or
       /// an exception was written to the console.
       /// </summary>
       public int ExcuteSql(string strSql)
       {
          int iRes=0;
          try
          {
           ole_connection.Open();
           if(ole_connection.State==ConnectionState.Closed)
           {
            return iRes;
           }
           ole_command.Connection=ole_connection;
           ole_command.CommandText=strSql;
           iRes=ole_command.ExecuteNonQuery();
          }
          catch(Exception  ex)
          {
            Console.WriteLine(ex.ToString());
          return iRes;
          }
          finally
          {

          if(ole_connection.State!=ConnectionState.Closed)
            ole_connection.Close();
          }

          return iRes;
       } 
       
        
        /// <summary>
        /// Static and independent of the instance path: it opens its own connection to Data.MDB, a
        /// relative name resolved against the current working directory.
        /// </summary>
        public static void UpdateAccess(DataTable temp)
       {
         OleDbConnection myconn=new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data source=Data.MDB;Persist Security Info=False;Jet OLEDB:Database Password=");
         try
         {
         myconn.Open();
         // The always-false condition 1 =2 loads the TotalData schema with no rows, giving an
         // empty table to add to.
         OleDbDataAdapter myAdapter=new OleDbDataAdapter("SELECT *  FROM TotalData where 1 =2",myconn);
         OleDbCommandBuilder cb=new OleDbCommandBuilder(myAdapter);
         // Bracket quoting lets the builder's generated INSERT handle column names with spaces or
         // reserved words.
         cb.QuotePrefix="[";
         cb.QuoteSuffix="]";
 
         DataSet toSave=new DataSet();
         myAdapter.Fill(toSave,"demo");
         foreach(DataRow row in temp.Rows)
         {
          DataRow insertRow=toSave.Tables["demo"].NewRow();
          // Values are mapped by position, so temp's columns must follow TotalData's column order.
          // More values than TotalData has columns make the assignment throw.
          insertRow.ItemArray=row.ItemArray;
          toSave.Tables["demo"].Rows.Add(insertRow);
         }
      // Every copied row is in the Added state, so Update issues one INSERT per row of temp. An
      // empty temp inserts nothing.
      myAdapter.Update(toSave,"demo");

         }
         catch(Exception er)
         {
          Console.WriteLine(er.ToString());
          // Unlike the instance methods, this method rethrows errors after logging them.
          throw;
      }
         finally
         {
         myconn.Close();
           }
       } 
    }
}
