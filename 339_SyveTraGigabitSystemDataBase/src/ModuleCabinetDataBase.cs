/*
 * Stores LED module definitions and two kinds of cabinet layout in a Jet (.mdb) database reached
 * through OLE DB, and can create the file and its three tables with ADOX. Open has to succeed
 * first: every public method except the two Exist wrappers starts with AccessClose and returns
 * false while the shared connection is closed. Writes build SQL text from the property objects and
 * pass only the name as a positional parameter. Reads fill a DataSet through GetDataSetBySQL and
 * pick columns by position, so the column order fixed at table creation is relied on throughout.
 * Arrays and module lists are flattened into strings joined by '-', with '*' and '|' added for
 * cabinet port links, and cabinets refer to modules by LEDModule ID, so a module must be stored
 * before any cabinet that uses it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.OleDb;
using SyveTra.GigabitSystem.Common;
using ADOX;
using ADODB;
using System.Data;
using System.IO;


namespace SyveTra.GigabitSystem.DataBase
{
    /// <summary>
    /// One instance owns one OleDbConnection that every query runs on synchronously. Close releases
    /// the file; the class has no Dispose of its own.
    /// </summary>
    public class ModuleCabinetDataBase
    {
        /// <summary>
        /// Joins elements in every stored list, e.g. bytes {1,2,3} become "1-2-3". Any element
        /// whose own text contains '-' would be split into extra pieces when read back.
        /// </summary>
        const char SEPARATOR = '-';
        /// <summary>
        /// Separates a module's position in the cabinet list from its port number inside one
        /// connection entry, as in "2*1" for port 1 of the module at position 2.
        /// </summary>
        const char CONNECTSEPARATOR = '*';
        /// <summary>
        /// Separates physical data groups in the connection string; on read, the position of a
        /// piece after splitting on this character becomes the group index.
        /// </summary>
        const char CABINETSEPARATOR = '|';
        /// <summary>
        /// Jet 4.0 OLE DB provider string shared by the ADOX catalog, the ADODB connection and the
        /// OleDbConnection. This provider is registered only for 32-bit processes.
        /// </summary>
        private const string PROVIDER = "provider = microsoft.jet.oledb.4.0;";

        /// <summary>
        /// Names used only when the tables are created; the SQL strings further down spell the same
        /// names out literally, so a rename has to change both places.
        /// </summary>
        const string ModuleTableName = "LEDModule";
        const string IrRegularCabinetTableName = "IrRegularCabinet";
        const string RegularCabinetTableName = "RegularCabinet";

        /// <summary>
        /// The single connection all queries use. AccessClose checks its State, not _bOpenDataBase,
        /// to decide whether a call may proceed.
        /// </summary>
        private OleDbConnection _dbConn;
        /// <summary>
        /// LEDModule column names in insert order. Each index here is one less than the column's
        /// position in a select * row, because the table starts with ID; GetModuleByIndex reads
        /// ItemArray[i + 1] for field i, and SearchModule and ExistLEDModuleProperty pick names by
        /// index, so reordering this array breaks all three.
        /// </summary>
        private string[] _moduleField = new string[]
        {
            "Name",
            "PixelCols",
            "PixelRows",
            "ChipType",
            "DecodeType",
            "OEType",
            "DataGroup",
            "DirectionType",
            "PointTableData",
            "DataGroupSequence",
            "ScanABCDCode",
            "RGBCode",
            "TotalPointInTable",
            "ScanType",
            "RowsCtrlByDataGroup"
        };

        /// <summary>
        /// RegularCabinet column names in the order AddCabinet supplies values. Select * rows start
        /// with ID then Name, so ModColsInCabinet, ModRowsInCabinet, ModuleID and ModCascadeType
        /// sit at ItemArray 6, 7, 8 and 9. Index 7 here, Name, is the column the rename update
        /// writes.
        /// </summary>
        private string[] _regularCabinetField = new string[]
        {
            "CabinetType",
            "Width",
            "Height",
            "PointTableData",
            "ModColsInCabinet",
            "ModRowsInCabinet",
            "ModuleID",
            "Name",
            "ModCascadeType"
        };

        /// <summary>
        /// IrRegularCabinet column names in insert order. In a select * row Name is at position 1
        /// and CabinetType starts at 2, so ModuleIDList is at 7, ModuleArrangeInCabinet (the port
        /// connection string) at 8, ModuleLocList at 9 and ModuleSizeList at 10, which are the
        /// positions the readers index.
        /// </summary>
        private string[] _IrRegularCabinetField = new string[]
        {
            "CabinetType",
            "Width",
            "Height",
            "PhysicalDataGroupNum",
            "PointTableData",
            "ModuleIDList",
            "ModuleArrangeInCabinet",
            "Name",
            "ModuleLocList",
            "ModuleSizeList"
        };
        /// <summary>
        /// Assigned by Open before the connection attempt, so it can name a file that then failed
        /// to open.
        /// </summary>
        private string _dataBaseFileName = "";
        /// <summary>
        /// Tracks the outcome of the last Open or Close; a Close that throws leaves it true.
        /// </summary>
        private bool _bOpenDataBase = false;

        public string DataBaseName
        {
            get
            {
                return _dataBaseFileName;
            }
        }
         
        public bool IsOpenDataBase
        {
            get
            {                
                return _bOpenDataBase;
            }
        }

        #region 构造函数
        /// <summary>
        /// Leaves the connection closed, so every query method returns false until Open succeeds.
        /// </summary>
        public ModuleCabinetDataBase()
        {
            _dbConn = new OleDbConnection();
        }

        /// <summary>
        /// 创建数据库对象，并打开数据库
        /// </summary>
        /// <param name="dataBaseName"></param>
        public ModuleCabinetDataBase(string dataBaseName, System.IO.FileMode fileMode)
        {
            _dbConn = new OleDbConnection();
            // The result of Open is dropped here; check IsOpenDataBase afterwards to learn whether
            // the file opened.
            Open(dataBaseName, fileMode);
        }
        #endregion

        #region 共有函数
        /// <summary>
        /// 创建数据库对象，并打开数据库
        /// </summary>
        /// <param name="dataBaseName"></param>
        public bool Open(string dataBaseName, System.IO.FileMode fileMode)
        {
            //打开方式先按照，设备模型存储情况测试，以后可能会修改打开方式
            if (fileMode == System.IO.FileMode.CreateNew || fileMode == System.IO.FileMode.Create)
            {
                
                // Create and CreateNew both replace an existing file: the current connection is
                // closed first so this instance no longer holds the file, then the file is deleted
                // and a new database with empty tables is built.
                if (System.IO.File.Exists(dataBaseName))
                {
                    try
                    {
                        Close();
                        System.IO.File.Delete(dataBaseName);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("存在一同名文件,且无法覆盖!", ex.Message);
                        // A file that can't be deleted, for instance one held by another process,
                        // ends Open with false; the connection was already closed by the step
                        // above.
                        return false;
                    }

                }
                // Any failure while building the file or its tables stops here. A file that
                // Catalog.Create made before a table step failed remains on disk.
                if (!CreatMDBDataBase(dataBaseName))
                {
                    return false;
                }
                
            }
            else if (fileMode == System.IO.FileMode.OpenOrCreate || fileMode == System.IO.FileMode.Truncate || fileMode == System.IO.FileMode.Append)
            {
                // OpenOrCreate, Truncate and Append only create the file when it is missing; an
                // existing file is opened with its data kept. FileMode.Open and any other mode
                // skip creation, so the file must already exist.
                if (!System.IO.File.Exists(dataBaseName))
                {
                    if (!CreatMDBDataBase(dataBaseName))
                    {
                        return false;
                    }
                }
            }
      

            _dataBaseFileName = dataBaseName;
            try
            {
                // If the connection is still open, Open returns false and the connection stays on
                // its current file; call Close first to switch databases.
                if (_dbConn.State == ConnectionState.Closed)
                {
                    _dbConn.ConnectionString = PROVIDER + "Data Source =" + _dataBaseFileName;
                    _dbConn.Open();
                    _bOpenDataBase = true;
                    return true;
                }
                else
                {
                    Trace.WriteLine("数据库已经打开");
                }

            }
            catch (Exception ex)
            {
                // Errors such as a missing file under FileMode.Open are only traced; control falls
                // through to return false.
                Trace.WriteLine("打开数据库异常：" + ex.Message);
            }
            return false;
        }

        public void Close()
        {           
            try
            {
                // Does nothing unless the connection is open, so repeated Close calls leave state
                // unchanged.
                if (_dbConn.State == ConnectionState.Open)
                {
                    _dbConn.Close();
                    _bOpenDataBase = false;
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine("关闭数据库异常：" + ex.Message);
                // The flag stays true so IsOpenDataBase does not report a close that did not
                // complete.
                _bOpenDataBase = true;
            }
        }

        #region 模组数据库
        /// <summary>
        /// 获取Module表中LEDModule的数量
        /// </summary>
        /// <param name="count">LEDModule的数量</param>
        /// <returns>true:表示获取成功;false:表示获取失败 </returns>
        public bool GetModuleCount(out int count)
        {
            count = 0;
            // AccessClose returns true when the connection is missing or closed, so a closed
            // database reads as failure here, not as an empty table.
            if (AccessClose())
            {
                return false;
            }
            try
            {
                // Counts by loading the whole table. The count is the exclusive upper bound for
                // the index taken by GetModule(index, ...) and RemoveModuleByIndex.
                string sqlString = "select * from LEDModule";
                DataSet dataSet = new DataSet();
                if (!GetDataSetBySQL(sqlString, ref dataSet))
                {
                    return false;
                }
                // Tables[0] is the single table Fill creates in the new DataSet.
                count = dataSet.Tables[0].Rows.Count;
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetModuleCount异常：" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 添加灯板信息，当Module表中已存在相同的灯板信息，则不再添加
        /// </summary>
        /// <param name="moduleProp">灯版信息</param>
        /// <returns>true:表示成功;false:表示失败 </returns>
        public bool AddModule(LEDModuleProperty moduleProp)
        {
            if (AccessClose())
            {
                return false;
            }

            //已存在相同的灯板信息，则不再添加,只返回true
            int moduleID;
            // The duplicate check matches on the chip type as it is stored, with the SM16237 remap
            // below applied. When a match exists, only the stored name is updated and nothing is
            // inserted.
            if (ExistLEDModuleProperty(moduleProp,true,out moduleID))
            {
                return true;
            }

            // Column list such as "Name,PixelCols,PixelRows,..." in _moduleField order; the values
            // built below must follow exactly the same order.
            string strItem = _moduleField[0];
            for (int i = 1; i < _moduleField.Length; i++)
            {
                strItem += ("," + _moduleField[i]);
            }

            // The remap is written into moduleProp itself, so the ChipType value formatted below
            // is the DS type that the duplicate check also searched for.
            if (moduleProp.DriverTypePro == 1 && moduleProp.DriverChipType == ChipType.Chip_SM16237)
            {
                moduleProp.DriverChipType = ChipType.Chip_SM16237DS;
            }
            // Name is the one value not inlined: its "?" is filled by the parameter
            // ExecuteNonQuery adds, so quotes in a name need no escaping. Enum values go in quoted
            // as their names, numbers unquoted.
            string strValue = "?,";                                                                                             //0 Name
            strValue += (moduleProp.ModulePixelCols.ToString() + ",");                                                          //1 PixelCols
            strValue += (moduleProp.ModulePixelRows.ToString() + ",");                                                          //2 PixelRows
            strValue += ("'" + moduleProp.DriverChipType.ToString() + "',");                                                  //3 ChipType
            strValue += ("'" + moduleProp.DecType.ToString() + "',");                                                           //4 DecodeType
            strValue += ("'" + moduleProp.OEPolarity.ToString() + "',");                                                        //5 OEType
            strValue += (moduleProp.DataGroup.ToString() + ",");                                                                //6 DataGroup
            strValue += ("'" + moduleProp.DataDirectType.ToString() + "',");                                                    //7 DirectionType
            // Point table bytes become a '-' joined list, e.g. {0,1,2} gives "0-1-2"; a null or
            // empty array stores an empty string.
            strValue += ("'" + ByteConverToString(moduleProp.PointTableData) + "',");                                           //8 PointTableData
            // DataMaskLib.ConvertData gives a string array that is joined with '-';
            // GetModuleByIndex splits on '-' and calls DataMaskLib.ParseData to reverse both
            // steps.
            strValue += ("'" + StringConverToString(DataMaskLib.ConvertData(moduleProp.DataGroupSequence)) + "',");             //9 DataGroupSequence
            strValue += ("'" + StringConverToString(DataMaskLib.ConvertData(moduleProp.ScanABCDCode)) + "',");                  //10 ScanABCDCode
            strValue += ("'" + StringConverToString(DataMaskLib.ConvertRGBData(moduleProp.RGBCode)) + "',");                    //11 RGBCode
            strValue += (moduleProp.TotalPointInTable.ToString() + ",");                                                        //12 TotalPointInTable
            strValue += ("'" + moduleProp.ScanType.ToString() + "',");                                                          //13 ScanType
            strValue += "'" + StringConverToString(DataMaskLib.ConvertData(moduleProp.RowsCtrlByDataGroup)) + "'";               //14 RowsCtrlByDataGroup

            // Statement shape for a 64x32 module: insert into
            // LEDModule(Name,PixelCols,PixelRows,...)values(?,64,32,'...',...).
            string strSQL = "insert into LEDModule(" + strItem + ")values(" + strValue + ")";

            // The new AutoNumber ID isn't returned; a caller that needs it can look it up
            // afterwards with ExistLEDModule.
            return ExecuteNonQuery(strSQL, moduleProp.Name);
        }

        /// <summary>
        /// 从Module表中删除某个信息字段
        /// </summary>
        /// <param name="moduleProp">Module表中信息字段的位置，由GetModuleCount函数获取 </param>
        /// <returns>true:表示成功;false:表示失败 </returns>
        public bool RemoveModuleByIndex(int index)
        {
            if (AccessClose())
            {
                return false;
            }
            try
            {
                // The index is a position in this unordered select, the same query GetModuleCount
                // counts. An insert or delete between calls can shift which row an index names.
                string strSQL = "select * from LEDModule";
                DataSet dataSet = new DataSet();
                if (!GetDataSetBySQL(strSQL, ref dataSet))
                {
                    return false;
                }
                // An index equal to or past the row count fails here; a negative index throws in
                // Rows[index] and is caught below as false.
                if (dataSet.Tables[0].Rows.Count <= index)
                {
                    return false;
                }
                int moduleID;
                // Column 0 of every row is the AutoNumber ID.
                if (!int.TryParse(dataSet.Tables[0].Rows[index].ItemArray[0].ToString(), out moduleID))
                {
                    Trace.WriteLine("moduleID转换出错");
                    return false;
                }

                // The delete goes through RemoveModuleByID, which queries the row by ID again
                // before removing it.
                return RemoveModuleByID(moduleID);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("RemoveModuleByIndex异常：" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 从Module表中删除某个信息字段
        /// </summary>
        /// <param name="moduleProp">Module表中信息字段的ID</param>
        /// <returns>true:表示成功;false:表示失败 </returns>
        public bool RemoveModuleByID(int moduleID)
        {
            if (AccessClose())
            {
                return false;
            }

            // Checking the row first makes a missing ID return false rather than running a delete
            // that affects nothing. Cabinet rows that hold this module ID are left as they are.
            string strSQL = "select * from LEDModule where ID = " + moduleID.ToString();
            DataSet dataSet = new DataSet();
            if (!GetDataSetBySQL(strSQL, ref dataSet))
            {
                return false;
            }
            if (dataSet.Tables[0].Rows.Count <= 0)
            {
                return false;
            }

            strSQL = "delete * from LEDModule where ID = " + moduleID.ToString();
            return ExecuteNonQuery(strSQL);
        }

        /// <summary>
        /// 获取某个灯板信息
        /// </summary>
        /// <param name="index">灯板数据表中的位置，由GetModuleCount函数获取</param>
        /// <param name="moduleProp">返回灯板信息对象参考LEDModuleProperty，来自定义库</param>
        /// <param name="moduleID">返回灯板信息在Module表中的唯一ID值</param>
        /// <returns>true:表示成功;false:表示失败 </returns>
        public bool GetModule(int index, ref LEDModuleProperty moduleProp, out int moduleID)
        {
            moduleID = 0;
            if (AccessClose())
            {
                return false;
            }
            try
            {
                string strSQL = "select * from LEDModule";
                DataSet dataSet = new DataSet();
                if (!GetDataSetBySQL(strSQL, ref dataSet))
                {
                    return false;
                }
                if (dataSet.Tables[0].Rows.Count <= index)
                {
                    return false;
                }

                // Overwrites the caller's moduleProp member by member; a null moduleProp throws
                // inside GetModuleByIndex and comes back as false.
                if (!GetModuleByIndex(index, dataSet, ref moduleProp))
                {
                    return false;
                }

                // The ID is parsed after the properties are copied, so when this fails moduleProp
                // has already been overwritten even though false is returned.
                if (!int.TryParse(dataSet.Tables[0].Rows[index].ItemArray[0].ToString(), out moduleID))
                {
                    Trace.WriteLine("ID转换失败！");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("RemoveModuleByIndex异常：" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 获取某个灯板信息
        /// </summary>
        /// <param name="moduleID">灯板在Module表中的位置，由GetModule函数获取</param>
        /// <param name="moduleProp">返回灯板信息对象参考LEDModuleProperty，来自定义库</param>        
        /// <returns>true:表示成功;false:表示失败 </returns>
        public bool GetModule(int moduleID, ref LEDModuleProperty moduleProp)
        {
            if (AccessClose())
            {
                return false;
            }

            try
            {
                // Here the int is the AutoNumber ID, not a row position; the two GetModule
                // overloads differ only by the out parameter, so calls must be read carefully.
                string strSQL = "select * from LEDModule where ID = " + moduleID.ToString();
                DataSet dataSet = new DataSet();
                if (!GetDataSetBySQL(strSQL, ref dataSet))
                {
                    return false;
                }
                if (dataSet.Tables[0].Rows.Count == 0)
                {
                    return false;
                }

                // Row 0 is used because ID is the primary key, so at most one row matches.
                if (!GetModuleByIndex(0, dataSet, ref moduleProp))
                {
                    return false;
                }                        

                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetModuleCount异常：" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Search filter: each IsSearch flag turns on one equality condition on its paired value,
        /// and the chosen conditions are joined with and. Values whose flag is false are ignored.
        /// </summary>
        public class ModuleTableSearch
        {
            public bool IsSearchDataDiretion;
            public bool IsSearchDriverType;
            public bool IsSearchScanMode;
            public bool IsSearchDecodeType;
            public bool IsSearchOE;
            public bool IsSearchABCDCode;
            public bool IsSearchRGBCode;
            public bool IsSearchDataGroup;
            public bool IsSearchModulePixelCols;
            public bool IsSearchModulePixelRows;

            public DataDirectionType DataDircType;
            public ChipType DriverChipType;
            public ScanType Scan;
            public DecodeType Decode;
            public OEPolarityType OeType;
            public int DataGroupCount;
            public int ModulePixelCols;
            public int ModulePixelRows;
            /// <summary>
            /// The whole fixed-length array is joined with '-', unused trailing entries included,
            /// so a match needs the stored text to agree on every element.
            /// </summary>
            public byte[] ABCDCode = new byte[MaxValue.MAX_SCAN];
            public byte[] RGBCode = new byte[MaxValue.COLOR_COUNT];
        }

        /// <summary>
        /// 按照条件搜索灯板信息
        /// </summary>
        /// <param name="searchCodition">搜索条件</param>
        /// <param name="moduleList">返回搜索灯板信息</param>
        /// <param name="moduleIDList">返回搜索灯板ID</param>        
        /// <returns>true:表示成功;false:表示失败 </returns>
        public bool SearchModule(ModuleTableSearch searchCodition, out List<LEDModuleProperty> moduleList, out List<int> moduleIDList)
        {
            // The lists exist before the closed check, so callers always receive non-null lists,
            // empty on failure or when no condition is chosen.
            moduleList = new List<LEDModuleProperty>();
            moduleIDList = new List<int>();

            if (AccessClose())
            {
                return false;
            }

            try
	        {
                bool bSearchMode = false;   //设置为true时才进行搜索，当搜索条件没有选择一个时将不进行搜索
                // Each chosen condition appends "column = value and ", e.g. cols 64 and rows 32
                // give " where PixelCols = 64 and PixelRows = 32 and " before trimming.
                string m_strSQL = " where ";
                if (searchCodition.IsSearchModulePixelCols)
                {
                    bSearchMode = true;
                    m_strSQL += (_moduleField[1] + " = " + searchCodition.ModulePixelCols.ToString() + " and ");
                }
                if (searchCodition.IsSearchModulePixelRows)
                {
                    bSearchMode = true;
                    m_strSQL += (_moduleField[2] + " = " + searchCodition.ModulePixelRows.ToString() + " and ");
                }
                if (searchCodition.IsSearchDriverType)
                {
                    bSearchMode = true;
                    m_strSQL += (_moduleField[3] + " = '" + searchCodition.DriverChipType.ToString() + "' and ");
                }
                if (searchCodition.IsSearchDecodeType)
                {
                    bSearchMode = true;
                    m_strSQL += (_moduleField[4] + " = '" + searchCodition.Decode.ToString() + "' and ");
                }
                if (searchCodition.IsSearchOE)
                {
                    bSearchMode = true;
                    m_strSQL += (_moduleField[5] + " = '" + searchCodition.OeType.ToString() + "' and ");
                }
                if (searchCodition.IsSearchDataGroup)
                {
                    bSearchMode = true;
                    m_strSQL += (_moduleField[6] + " = " + searchCodition.DataGroupCount.ToString() + " and ");
                }
                if (searchCodition.IsSearchDataDiretion)
                {
                    bSearchMode = true;
                    m_strSQL += (_moduleField[7] + " = '" + searchCodition.DataDircType.ToString() + "' and ");
                }
                if (searchCodition.IsSearchABCDCode)
                {
                    bSearchMode = true;
                    m_strSQL += (_moduleField[10] + " = '" + ByteConverToString(searchCodition.ABCDCode) + "' and ");
                }
                if (searchCodition.IsSearchRGBCode)
                {
                    bSearchMode = true;
                    m_strSQL += (_moduleField[11] + " = '" + ByteConverToString(searchCodition.RGBCode) + "' and ");
                }
                if (searchCodition.IsSearchScanMode)
                {
                    bSearchMode = true;
                    m_strSQL += (_moduleField[13] + " = '" + searchCodition.Scan.ToString() + "' and ");
                }
                if(bSearchMode)
                {
                    // Drops the last five characters, the trailing " and ", leaving a valid where
                    // clause.
                    m_strSQL = m_strSQL.Remove(m_strSQL.Length - 5);
                }
                else
                {
                    m_strSQL = "";
                    // With no flag set the method returns true and empty lists instead of listing
                    // every module.
                    return true;
                }
                
                string strSQL = "select * from LEDModule" + m_strSQL;

                DataSet dataSet = new DataSet();
                if (!GetDataSetBySQL(strSQL, ref dataSet))
                {
                    return false;
                }
                int count = dataSet.Tables[0].Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    int outModuleID;
                    // One unparsable ID aborts the whole search with false, leaving the lists
                    // holding only the rows read before it.
                    if (!int.TryParse(dataSet.Tables[0].Rows[i].ItemArray[0].ToString(), out outModuleID))
                    {
                        Trace.WriteLine("ID转换失败！");
                        return false;
                    }
                    LEDModuleProperty moduletmp = new LEDModuleProperty();
                    // Each hit is loaded again by ID through GetModule, one extra query per row.
                    // Rows that fail to load are left out of both lists, which stay aligned index
                    // for index.
                    if (GetModule(outModuleID, ref moduletmp))
                    {
                        moduleList.Add(moduletmp);
                        moduleIDList.Add(outModuleID);
                    }
                }
	        }
	        catch (Exception ex)
	        {
                Trace.WriteLine("SearchModule失败!" + ex.Message);
                return false;
	        }
            return true;
        }

        /// <summary>
        /// 判断灯板信息是否在Module表中，只比较灯板的参数信息，而不比较名字
        /// </summary>
        /// <param name="moduleProp">灯板信息</param>
        /// <param name="moduleID">相同灯板信息在Module表中的ID</param>   
        /// <returns>true:表示Module表中已经存在此灯板信息;false:未有 </returns>
        public bool ExistLEDModule(LEDModuleProperty moduleProp, out int moduleID)
        {
            // Pure lookup: false keeps ExistLEDModuleProperty from renaming the stored row. This
            // method makes no AccessClose check of its own.
            return ExistLEDModuleProperty(moduleProp, false, out moduleID);
        }

        #endregion

        #region 箱体数据库
        /// <summary>
        /// 获取Cabinet表中某种类型箱体的数量
        /// </summary>
        /// <param name="count">该类箱体的数量</param>
        /// <returns>true:表示获取成功;false:表示获取失败 </returns>
        public bool GetCabinetCount(CabinetType cabinetType, out int count)
        {
            count = 0;

            if (AccessClose())
            {
                return false;
            }

            // Each cabinet type lives in its own table; any other CabinetType value returns false
            // with count 0.
            if (cabinetType == CabinetType.RegularCabinet)
            {
                string strSQL = "select * from RegularCabinet";
                DataSet dataSet = new DataSet();
                if (!GetDataSetBySQL(strSQL, ref dataSet))
                {
                    return false;
                }
                count = dataSet.Tables[0].Rows.Count;
                return true;
            }
            else if (cabinetType == CabinetType.IrRegularCabinet)
            {
                string strSQL = "select * from IrRegularCabinet";
                DataSet dataSet = new DataSet();
                if (!GetDataSetBySQL(strSQL, ref dataSet))
                {
                    return false;
                }
                count = dataSet.Tables[0].Rows.Count;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 添加箱体信息，当Cabinet表中已存在相同的箱体信息，则不再添加
        /// </summary>
        /// <param name="moduleProp">箱体信息</param>
        /// <returns>true:表示成功;false:表示失败 </returns>
        public bool AddCabinet(ICabinetProperty cabinetProp)
        {
            if (AccessClose())
            {
                return false;
            }

            int cabinetID;
            // Matching ignores the name. With isChangeName true, a matching cabinet only has its
            // name updated and the update's result is returned; no second row is inserted.
            if (ExistCabinet(cabinetProp, true, out cabinetID))
            {
                return true;
            }

            if (cabinetProp.CabinetType == CabinetType.RegularCabinet)
            {
                // The cast relies on CabinetType agreeing with the runtime type; a mismatch throws
                // InvalidCastException, and this method has no try block to catch it.
                RegularCabinetProperty regularCabinetProp = (RegularCabinetProperty)cabinetProp;

                string strItem = _regularCabinetField[0];
                for (int i = 1; i < _regularCabinetField.Length; i++)
                {
                    strItem += ("," + _regularCabinetField[i]);
                }
                // CabinetType is stored as its integer value, unlike the module enums, which are
                // stored by name.
                string strValue = ((int)regularCabinetProp.CabinetType).ToString() + ",";       //CabinetType
                strValue += regularCabinetProp.Width.ToString() + ",";                          //Width
                strValue += regularCabinetProp.Height.ToString() + ",";                         //Height
                strValue += "'" + ByteConverToString(regularCabinetProp.PointTableData) + "',"; //PointTableData
                strValue += regularCabinetProp.ModColsInCabinet.ToString() + ",";               //ModColsInCabinet
                strValue += regularCabinetProp.ModRowsInCabinet.ToString() + ",";               //ModRowsInCabinet

                //获取箱体中所使用的灯板信息在数据库中的ID
                int moduleID;
                // The module must already be in LEDModule, because the cabinet row stores its ID;
                // AddModule has to run first.
                if (!ExistLEDModuleProperty(regularCabinetProp.ModuleProperty, false, out moduleID))
                {
                    Trace.WriteLine("添加规则箱体时，相应的灯板信息在Module表中无法找到，添加失败");
                    return false;
                }
                // ModuleID is a SmallInt column, so it holds IDs from -32768 to 32767.
                strValue += moduleID.ToString() + ",";
                // Placeholder for Name, filled by the parameter in ExecuteNonQuery.
                strValue += "?,";
                strValue += "'" + regularCabinetProp.ModCascadeType.ToString() + "'";

                string strSQL = "insert into RegularCabinet(" + strItem + ")values(" + strValue + ")";
                return ExecuteNonQuery(strSQL, regularCabinetProp.Name);
            }
            else if (cabinetProp.CabinetType == CabinetType.IrRegularCabinet)
            {
                IrRegularCabinetProperty irRegularCabinetProp = (IrRegularCabinetProperty)cabinetProp;

                string strItem = _IrRegularCabinetField[0];
                for (int i = 1; i < _IrRegularCabinetField.Length; i++)
                {
                    strItem += ("," + _IrRegularCabinetField[i]);
                }
                string strValue = ((int)irRegularCabinetProp.CabinetType).ToString() + ",";         //CabinetType
                strValue += irRegularCabinetProp.Width.ToString() + ",";                            //Width
                strValue += irRegularCabinetProp.Height.ToString() + ",";                           //Height
                strValue += irRegularCabinetProp.PhysicalDataGroupNum.ToString() + ",";             //PhysicalDataGroupNum
                strValue += "'" + ByteConverToString(irRegularCabinetProp.PointTableData) + "',";   //PointTableData

                //计算箱体中所使用的灯板信息在数据库中的ID，并形成字符串
                //例如：1-2-3（0号灯板是数据库中ID为1的灯板，以此类推）
                string strModuleID = "";
                // Fails if any module in the list isn't stored. An empty module list leaves
                // strModuleID as "" and still succeeds.
                if (!GetModuleIDStringInIrRegularCabinet(irRegularCabinetProp.ModuleListInCabinet, ref strModuleID))
                {
                    Trace.WriteLine("添加不规则箱体时，相应的灯板信息在Module表中无法找到，添加失败");
                    return false;
                }
                strValue += "'" + strModuleID + "',";

                //计算模块之间的连接情况，并以字符串形式保存，每个物理分组信息以|分隔，
                //每个物理分组内的信息由-分隔，例如：
                //1*0-2*0-3*0（1*0，表示第1号灯板的第0接口）（2*0，表示第2号灯板的第0接口）
                //(1*1-2*1-3*1|4*0-5*0-6*0)（1*1-2*1-3*1，第0物理分组有1号、2号、3号三个灯板组成，连接顺序如前）
                //（4*0-5*0-6*0，第1物理分组由4号、5号、6号三个灯板组成，连接顺序如前）
                string strModuleConnectInfo = "";
                // GetModuleConnectInfoString always returns true, so its result isn't checked.
                GetModuleConnectInfoString(irRegularCabinetProp.PhysicalDataGroupNum, irRegularCabinetProp.ModuleListInCabinet, ref strModuleConnectInfo);
                strValue += "'" + strModuleConnectInfo + "',";

                // The ? for Name sits between ModuleArrangeInCabinet and ModuleLocList because
                // _IrRegularCabinetField lists Name eighth.
                strValue += "?,";

                string strModuleArrangeInCabinet = "";
                string strModuleLocList = "";
                // CombinationMdoluePositionInfo fills its second argument with pixel sizes and its
                // third with positions, so strModuleArrangeInCabinet holds sizes like "(32,16)"
                // and strModuleLocList positions like "(0,0)". They go into ModuleLocList and
                // ModuleSizeList in that order, matching the column list.
                CombinationMdoluePositionInfo(irRegularCabinetProp.ModuleListInCabinet, ref strModuleArrangeInCabinet, ref strModuleLocList);
                strValue += "'" + strModuleLocList + "',"; 
                strValue += "'" + strModuleArrangeInCabinet + "'";

                string strSQL = "insert into IrRegularCabinet(" + strItem + ")values(" + strValue + ")";
                return ExecuteNonQuery(strSQL, irRegularCabinetProp.Name);
            }
            // A CabinetType matching neither table returns false without writing anything.
            return false;
        }

        /// <summary>
        /// 从Cabinet表中删除某个信息字段
        /// </summary>
        /// <param name="index">箱体数据表中的位置，由GetCabinetCount函数获取</param>
        /// <returns>true:表示成功;false:表示失败 </returns>
        public bool RemoveCabinetByIndex(CabinetType cabinetType, int index)
        {
            if (AccessClose())
            {
                return false;
            }

            // This method has no try block, so an exception from row access, such as a negative
            // index, reaches the caller.
            if (cabinetType == CabinetType.RegularCabinet)
            {
                string strSQL = "select * from RegularCabinet";
                DataSet dataSet = new DataSet();
                if (!GetDataSetBySQL(strSQL, ref dataSet))
                {
                    return false;
                }
                if (dataSet.Tables[0].Rows.Count <= index)
                {
                    return false;
                }
                int regularCabinetID;
                if(!int.TryParse(dataSet.Tables[0].Rows[index].ItemArray[0].ToString(), out regularCabinetID))
                {
                    Trace.WriteLine("RegularCabinetID转换失败！");
                }

                strSQL = "delete * from RegularCabinet where ID = " + regularCabinetID.ToString();
                return ExecuteNonQuery(strSQL);
            }
            else if (cabinetType == CabinetType.IrRegularCabinet)
            {
                string strSQL = "select * from IrRegularCabinet";
                DataSet dataSet = new DataSet();
                if (!GetDataSetBySQL(strSQL, ref dataSet))
                {
                    return false;
                }
                if (dataSet.Tables[0].Rows.Count <= index)
                {
                    return false;
                }
                int irRegularCabinetID;
                if (!int.TryParse(dataSet.Tables[0].Rows[index].ItemArray[0].ToString(), out irRegularCabinetID))
                {
                    Trace.WriteLine("IrRegularCabinetID转换失败！");
                }
                strSQL = "delete * from IrRegularCabinet where ID = " + irRegularCabinetID.ToString();
                return ExecuteNonQuery(strSQL);
            }

            return false;
        }

        /// <summary>
        /// 从Cabinet表中删除某个信息字段
        /// </summary>
        /// <param name="moduleProp">箱体数据表中的ID</param>
        /// <returns>true:表示成功;false:表示失败 </returns>
        public bool RemoveCabinetByID(CabinetType cabinetType, int moduleID)
        {
            if (AccessClose())
            {
                return false;
            }

            if (cabinetType == CabinetType.RegularCabinet)
            {                            
                // Here moduleID is matched against the cabinet table's own ID. There is no
                // existence check, so a delete that matches no row still returns true, unlike
                // RemoveModuleByID.
                string strSQL = "delete * from RegularCabinet where ID = " + moduleID.ToString();
                return ExecuteNonQuery(strSQL);

            }
            else if (cabinetType == CabinetType.IrRegularCabinet)
            {
                string strSQL = "delete * from IrRegularCabinet where ID = " + moduleID.ToString();
                return ExecuteNonQuery(strSQL);

            }
            
            return false;
        }

        /// <summary>
        /// 获取某个箱体信息
        /// </summary>
        /// <param name="cabinetType">箱体类型</param>
        /// <param name="index">箱体信息在数据库中的位置，由GetCabinetCount函数获取</param>
        /// <param name="cabinetProp">返回箱体信息对象参考ICabinetProperty，来自定义库</param>
        /// <param name="cabinetID">返回箱体信息在数据库中的唯一ID值</param>
        /// <returns></returns>
        public bool GetCabinet(CabinetType cabinetType, int index, out ICabinetProperty cabinetProp, out int cabinetID)
        {
            // Outputs start as null and 0; once the ID parses they can hold the row's ID and a
            // partly filled object even when false is returned.
            cabinetProp = null; 
            cabinetID = 0;
            if (AccessClose())
            {
                return false;
            }

            if (cabinetType == CabinetType.RegularCabinet)
            {
                string strSQL = "select * from RegularCabinet";
                DataSet dataSet = new DataSet();
                if (!GetDataSetBySQL(strSQL, ref dataSet))
                {
                    return false;
                }
                if (dataSet.Tables[0].Rows.Count <= index)
                {
                    return false;
                }
                // The ID is read before the properties, so cabinetID is set whenever the row
                // exists and its ID parses.
                if (!int.TryParse(dataSet.Tables[0].Rows[index].ItemArray[0].ToString(), out cabinetID))
                {
                    Trace.WriteLine("cabinetID转换出错");
                    return false;
                }
                // Builds the cabinet object from this row and fetches its module by ID with a
                // further query.
                if (!GetRegularCabinetByIndex(index, dataSet, out cabinetProp))
                {
                    return false;
                }              
            }
            else if (cabinetType == CabinetType.IrRegularCabinet)
            {
                string strSQL = "select * from IrRegularCabinet";
                DataSet dataSet = new DataSet();
                if (!GetDataSetBySQL(strSQL, ref dataSet))
                {
                    return false;
                }
                if (dataSet.Tables[0].Rows.Count <= index)
                {
                    return false;
                }
                if (!int.TryParse(dataSet.Tables[0].Rows[index].ItemArray[0].ToString(), out cabinetID))
                {
                    Trace.WriteLine("cabinetID转换出错");
                    return false;
                }
                if (!GetIrRegularCabinetByIndex(index, dataSet, out cabinetProp))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 获取规则箱体中所使用灯板的ID
        /// </summary>
        /// <param name="index">箱体信息在数据库中的位置，由GetCabinetCount函数获取</param>
        /// <param name="moduleID">返回所使用灯板的ID</param>
        /// <returns></returns>
        public bool GetModuleIDOfRegularCabinet(int index, out int moduleID)
        {
            moduleID = 0;
            if (AccessClose())
            {
                return false;
            }

            string strSQL = "select * from RegularCabinet";
            DataSet dataSet = new DataSet();
            if (!GetDataSetBySQL(strSQL, ref dataSet))
            {
                return false;
            }
            if (dataSet.Tables[0].Rows.Count <= index)
            {
                return false;
            }

            // ItemArray[8] is the ModuleID column in a select * row: ID, Name, CabinetType, Width,
            // Height, PointTableData, ModColsInCabinet, ModRowsInCabinet, ModuleID,
            // ModCascadeType.
            if (!int.TryParse(dataSet.Tables[0].Rows[index].ItemArray[8].ToString(), out moduleID))
            {
                Trace.WriteLine("cabinetID转换出错");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取不规则箱体中所使用灯板的ID
        /// </summary>
        /// <param name="index">箱体信息在数据库中的位置，由GetCabinetCount函数获取</param>
        /// <param name="moduleID">返回所使用灯板的ID</param>
        /// <returns></returns>
        public bool GetModuleIDOfIrRegularCabinet(int index, out List<int> moduleIDList)
        {
            // moduleIDList stays null on the closed and failed-query paths; after a parse failure
            // it holds the IDs parsed before the bad piece.
            moduleIDList = null;
            if (AccessClose())
            {
                return false;
            }

            string strSQL = "select * from IrRegularCabinet";
            DataSet dataSet = new DataSet();
            if (!GetDataSetBySQL(strSQL, ref dataSet))
            {
                return false;
            }
            if (dataSet.Tables[0].Rows.Count <= index)
            {
                return false;
            }

            // ItemArray[7] is ModuleIDList, stored like "1-2-3"; the IDs come back in the order of
            // the cabinet's module list.
            if (!StringConverToModuleIDList(dataSet.Tables[0].Rows[index].ItemArray[7].ToString(), out moduleIDList))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Filter for SearchCabinet: Width and Height exist in both cabinet tables, while
        /// ModuleCascadeType is a column of RegularCabinet only.
        /// </summary>
        public class CabinetTableSearch
        {
            public bool IsSearchWidth;
            public bool IsSearchHeight;
            public bool IsSearchModuleCascade;
            public int Width;
            public int Height;
            public ModuleCascadeDiretion ModuleCascadeType;

        }

        /// <summary>
        /// 按照条件搜索灯板信息
        /// </summary>
        /// <param name="searchCodition">搜索条件</param>
        /// <param name="cabinetList">搜索结果，参考ICabinetProperty，来自定义库</param>
        /// <param name="cabinetIDList">返回搜索灯板ID</param>        
        /// <returns>true:表示成功;false:表示失败 </returns>
        public bool SearchCabinet(CabinetTableSearch searchCodition, out List<ICabinetProperty> cabinetList, out List<int> cabinetIDList)
        {
            cabinetList = new List<ICabinetProperty>();
            cabinetIDList = new List<int>();
            if (AccessClose())
            {
                return false;
            }

            try
            {
                bool bSearchMode = false;   //设置为true时才进行搜索，当搜索条件没有选择一个时将不进行搜索
                string strSQLCodition = " where ";
                if (searchCodition.IsSearchWidth)
                {
                    bSearchMode = true;
                    strSQLCodition += (_regularCabinetField[1] + " = " + searchCodition.Width.ToString() + " and ");
                }
                if (searchCodition.IsSearchHeight)
                {
                    bSearchMode = true;
                    strSQLCodition += (_regularCabinetField[2] + " = " + searchCodition.Height.ToString() + " and ");
                }
                if (searchCodition.IsSearchModuleCascade)
                {
                    bSearchMode = true;
                    // ModCascadeType is compared by enum name, the form AddCabinet stores.
                    strSQLCodition += (_regularCabinetField[8] + " = '" + searchCodition.ModuleCascadeType.ToString() + "' and ");
                }
                if (bSearchMode)
                {
                    //去除" and "字符
                    strSQLCodition = strSQLCodition.Remove(strSQLCodition.Length - 5);
                }
                else
                {
                    strSQLCodition = "";
                    return true;
                }

                //搜索规则箱体
                #region 规则箱体
                {
                    // The same where clause runs against both tables, so its column names come
                    // from _regularCabinetField; Width and Height have the same names in
                    // IrRegularCabinet.
                    string strSQL = "select * from RegularCabinet" + strSQLCodition;
                    DataSet dataSet = new DataSet();
                    // A failed query doesn't end the search: this table is skipped and the method
                    // still returns true with whatever the other table yields.
                    if (GetDataSetBySQL(strSQL, ref dataSet))
                    {
                        int count = dataSet.Tables[0].Rows.Count;
                        for (int i = 0; i < count; i++)
                        {
                            int outCabinetID;
                            // Unlike SearchModule, an unparsable ID here only skips that row.
                            if (!int.TryParse(dataSet.Tables[0].Rows[i].ItemArray[0].ToString(), out outCabinetID))
                            {
                                Trace.WriteLine("cabinetID转换出错");
                                continue;
                            }
                            ICabinetProperty cabinettmp = new RegularCabinetProperty();
                            // Rows are rebuilt from this result set by position i, and each costs
                            // a further GetModule query for its module.
                            if (GetRegularCabinetByIndex(i, dataSet, out cabinettmp))
                            {
                                cabinetList.Add(cabinettmp);
                                cabinetIDList.Add(outCabinetID);
                            }
                        }
                    }
                }
                #endregion

                //搜索不规则箱体
                #region 不规则箱体
                {
                    // When the where clause names ModCascadeType, which IrRegularCabinet lacks,
                    // this query fails and only regular cabinets are returned.
                    string strSQL = "select * from IrRegularCabinet" + strSQLCodition;
                    DataSet dataSet = new DataSet();
                    if (GetDataSetBySQL(strSQL, ref dataSet))
                    {
                        int count = dataSet.Tables[0].Rows.Count;
                        for (int i = 0; i < count; i++)
                        {
                            int outCabinetID;
                            if (!int.TryParse(dataSet.Tables[0].Rows[i].ItemArray[0].ToString(), out outCabinetID))
                            {
                                Trace.WriteLine("cabinetID转换出错");
                                continue;
                            }
                            ICabinetProperty cabinettmp = new IrRegularCabinetProperty();
                            // GetIrRegularCabinetByIndex reads the module list, positions, sizes
                            // and port links from this row, with one GetModule query per module.
                            if (GetIrRegularCabinetByIndex(i, dataSet, out cabinettmp))
                            {
                                cabinetList.Add(cabinettmp);
                                cabinetIDList.Add(outCabinetID);
                            }
                        }
                    }
                }
                #endregion         
            }
            catch (Exception ex)
            {
                Trace.WriteLine("SearchCabinet失败!" + ex.Message);
                return false;
            }
            return true;
        }


        /// <summary>
        /// 判断箱体信息是否在Cabinet表中，只比较箱体的参数信息，而不比较名字
        /// </summary>
        /// <param name="moduleProp">箱体信息</param>
        /// <param name="moduleID">相同箱体信息在Cabinet表中的ID</param>   
        /// <returns>true:表示Cabinet表中已经存在此箱体信息;false:未有 </returns>
        public bool ExistCabinet(ICabinetProperty cabinetProp, out int cabinetID)
        {
            // Pure lookup with isChangeName false; like ExistLEDModule it makes no AccessClose
            // check of its own.
            return ExistCabinet(cabinetProp, false, out cabinetID);
        }
        #endregion

        #endregion

        #region 私有函数
        /// <summary>
        /// 创建数据库，并初始化表
        /// </summary>
        /// <param name="dataBaseName">数据库名字</param>
        /// <returns></returns>
        private bool CreatMDBDataBase(string dataBaseName)
        {
            try
            {
                //第一步： 创建ADOX对象
                ADOX.Catalog oCatalog = new ADOX.Catalog();

                //第二步： 创建数据库文件
                oCatalog.Create(PROVIDER + "Data Source =" + dataBaseName + ";");

                //第三步创建ADODB对象，打开数据库，目的在于对数据库中的表、字段按需进行增加和删除设置
                ADODB.Connection MyCon = new ADODB.Connection();
                // The ADODB connection opens the new file while the tables are built through the
                // catalog; -1 is ADO's unspecified connect option.
                MyCon.Open(PROVIDER + "Data Source =" + dataBaseName + ";", null, null, -1); //打开数据库，为下面创建表作准备

                //创建ModuleTable
                if (!CreatModuleTable(oCatalog))
                {
                    // Each failure runs the same release steps as success: drop the catalog
                    // reference, close the ADODB connection and run the garbage collector so the
                    // COM wrappers holding the file are finalized before Open uses it.
                    oCatalog = null;
                    MyCon.Close();
                    System.GC.WaitForPendingFinalizers();
                    System.GC.Collect();
                    return false;
                }
                //创建IrRegularCabinetTable
                if (!CreatIrRegularCabinetTable(oCatalog))
                {
                    oCatalog = null;
                    MyCon.Close();
                    System.GC.WaitForPendingFinalizers();
                    System.GC.Collect();
                    return false;
                }
                //创建RegularCabinetTable
                if (!CreatRegularCabinetTable(oCatalog))
                {
                    oCatalog = null;
                    MyCon.Close();
                    System.GC.WaitForPendingFinalizers();
                    System.GC.Collect();
                    return false;
                }

                // Releasing the COM objects here lets the OleDbConnection in Open work on a file
                // no catalog or ADODB connection still holds.
                oCatalog = null;
                MyCon.Close();
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();
                return true;
            }
            catch (Exception ex)
            {
                // Any COM exception from creating or opening the file is traced and reported as
                // false.
                Trace.WriteLine("创建数据库失败: " + ex.Message);
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();
                return false;
            }

        }

        /// <summary>
        /// 创建灯板的数据表
        /// </summary>
        /// <param name="ocatalog"></param>
        /// <returns></returns>
        private bool CreatModuleTable(ADOX.Catalog ocatalog)
        {
            try
            {
                // Column objects are configured first and appended afterwards; the Append order,
                // not the declaration order, fixes the positions GetModuleByIndex reads: ID, then
                // Name and the other fields in _moduleField order.
                ADOX.Table table = new Table();
                //创建表 
                table.ParentCatalog = ocatalog;
                table.Name = ModuleTableName;

                //为表添加字段
                ADOX.Column col_ID = new ADOX.Column();
                col_ID.Type = ADOX.DataTypeEnum.adInteger; //自动编号
                col_ID.ParentCatalog = ocatalog;
                col_ID.Name = "ID";
                col_ID.DefinedSize = 9;                 //指定字段长度
                // AutoIncrement makes ID a Jet AutoNumber, so inserts leave it out; it is the
                // value every ID lookup and cabinet reference uses.
                col_ID.Properties["AutoIncrement"].Value = true;//设置自动增加属性

                ADOX.Column col_Name = new ADOX.Column();
                col_Name.Type = ADOX.DataTypeEnum.adVarWChar;
                col_Name.ParentCatalog = ocatalog;
                col_Name.Name = _moduleField[0];
                col_Name.DefinedSize = 50;    //指定字段长度
                // Nullable and Allow Zero Length let a module be stored with an empty name, which
                // ExecuteNonQuery writes when the name is null.
                col_Name.Properties["Nullable"].Value = true;
                col_Name.Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                ADOX.Column col_ModulePixelCols = new ADOX.Column();
                // SmallInt holds -32768 to 32767, which bounds PixelCols, PixelRows, DataGroup and
                // TotalPointInTable.
                col_ModulePixelCols.Type = ADOX.DataTypeEnum.adSmallInt;
                col_ModulePixelCols.ParentCatalog = ocatalog;
                col_ModulePixelCols.Precision = 0; //小数点后的字段
                col_ModulePixelCols.Name = _moduleField[1];
                col_ModulePixelCols.DefinedSize = 5;    //指定字段长度
                col_ModulePixelCols.Properties["Jet OLEDB:Allow Zero Length"].Value = false;

                ADOX.Column col_ModulePixelRows = new ADOX.Column();
                col_ModulePixelRows.Type = ADOX.DataTypeEnum.adSmallInt;
                col_ModulePixelRows.ParentCatalog = ocatalog;
                col_ModulePixelRows.Name = _moduleField[2];
                col_ModulePixelRows.DefinedSize = 5;    //指定字段长度
                col_ModulePixelRows.Properties["Jet OLEDB:Allow Zero Length"].Value = false;

                ADOX.Column col_DriverCell = new ADOX.Column();
                col_DriverCell.Type = ADOX.DataTypeEnum.adVarWChar;
                col_DriverCell.ParentCatalog = ocatalog;
                col_DriverCell.Name = _moduleField[3];
                col_DriverCell.DefinedSize = 50;    //指定字段长度
                col_DriverCell.Properties["Nullable"].Value = true;
                col_DriverCell.Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                ADOX.Column col_DecodeType = new ADOX.Column();
                col_DecodeType.Type = ADOX.DataTypeEnum.adVarWChar;
                col_DecodeType.ParentCatalog = ocatalog;
                col_DecodeType.Name = _moduleField[4];
                col_DecodeType.DefinedSize = 50;    //指定字段长度
                col_DecodeType.Properties["Nullable"].Value = true;
                col_DecodeType.Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                ADOX.Column col_OEType = new ADOX.Column();
                col_OEType.Type = ADOX.DataTypeEnum.adVarWChar;
                col_OEType.ParentCatalog = ocatalog;
                col_OEType.Name = _moduleField[5];
                col_OEType.DefinedSize = 50;    //指定字段长度
                col_OEType.Properties["Nullable"].Value = true;
                col_OEType.Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                ADOX.Column col_DataGroup = new ADOX.Column();
                col_DataGroup.Type = ADOX.DataTypeEnum.adSmallInt;
                col_DataGroup.ParentCatalog = ocatalog;
                col_DataGroup.Name = _moduleField[6];
                col_DataGroup.DefinedSize = 5;  //指定字段长度
                col_DataGroup.Properties["Jet OLEDB:Allow Zero Length"].Value = false;

                ADOX.Column col_DirectionType = new ADOX.Column();
                col_DirectionType.Type = ADOX.DataTypeEnum.adVarWChar;
                col_DirectionType.ParentCatalog = ocatalog;
                col_DirectionType.Name = _moduleField[7];
                col_DirectionType.DefinedSize = 50;    //指定字段长度
                col_DirectionType.Properties["Nullable"].Value = true;
                // Zero-length text is refused here; the enum name AddModule writes is never empty.
                col_DirectionType.Properties["Jet OLEDB:Allow Zero Length"].Value = false;

                ADOX.Column col_PointTableData = new ADOX.Column();
                col_PointTableData.ParentCatalog = ocatalog;
                // adLongVarWChar maps to a Jet Memo column, so the joined point table isn't held
                // to the 50-character limit of the text columns.
                col_PointTableData.Type = ADOX.DataTypeEnum.adLongVarWChar;
                col_PointTableData.Name = _moduleField[8];
                col_PointTableData.DefinedSize = 16; //该字段以字符形式储存，如1-2-3

                col_PointTableData.Properties["Nullable"].Value = true;
                col_PointTableData.Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                ADOX.Column col_DataGroupSequence = new ADOX.Column();
                // adVarWChar columns hold at most 50 characters, which bounds the joined
                // DataGroupSequence, ScanABCDCode, RGBCode and RowsCtrlByDataGroup strings; a
                // longer string makes the insert fail.
                col_DataGroupSequence.Type = ADOX.DataTypeEnum.adVarWChar;
                col_DataGroupSequence.ParentCatalog = ocatalog;
                col_DataGroupSequence.Name = _moduleField[9];
                col_DataGroupSequence.DefinedSize = 50;    //指定字段长度
                col_DataGroupSequence.Properties["Nullable"].Value = true;
                col_DataGroupSequence.Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                ADOX.Column col_ScanCode = new ADOX.Column();
                col_ScanCode.Type = ADOX.DataTypeEnum.adVarWChar;
                col_ScanCode.ParentCatalog = ocatalog;
                col_ScanCode.Name = _moduleField[10];
                col_ScanCode.DefinedSize = 50;    //指定字段长度
                col_ScanCode.Properties["Nullable"].Value = true;
                col_ScanCode.Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                ADOX.Column col_RGBCode = new ADOX.Column();
                col_RGBCode.Type = ADOX.DataTypeEnum.adVarWChar;
                col_RGBCode.ParentCatalog = ocatalog;
                col_RGBCode.Name = _moduleField[11];
                col_RGBCode.DefinedSize = 50;    //指定字段长度
                col_RGBCode.Properties["Nullable"].Value = true;
                col_RGBCode.Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                ADOX.Column col_TotalPointInTable = new ADOX.Column();
                col_TotalPointInTable.Type = ADOX.DataTypeEnum.adSmallInt;
                col_TotalPointInTable.ParentCatalog = ocatalog;
                col_TotalPointInTable.Name = _moduleField[12];
                col_TotalPointInTable.DefinedSize = 5;  //指定字段长度
                col_TotalPointInTable.Properties["Jet OLEDB:Allow Zero Length"].Value = false;

                ADOX.Column col_ScanType = new ADOX.Column();
                col_ScanType.Type = ADOX.DataTypeEnum.adVarWChar;
                col_ScanType.ParentCatalog = ocatalog;
                col_ScanType.Name = _moduleField[13];
                col_ScanType.DefinedSize = 50;    //指定字段长度
                col_ScanType.Properties["Nullable"].Value = true;
                col_ScanType.Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                // col_DriverNumber is the RowsCtrlByDataGroup column, the last entry of
                // _moduleField.
                ADOX.Column col_DriverNumber = new ADOX.Column();
                col_DriverNumber.Type = ADOX.DataTypeEnum.adVarWChar;
                col_DriverNumber.ParentCatalog = ocatalog;
                col_DriverNumber.Name = _moduleField[14];
                col_DriverNumber.DefinedSize = 50;    //指定字段长度
                col_DriverNumber.Properties["Nullable"].Value = true;
                col_DriverNumber.Properties["Jet OLEDB:Allow Zero Length"].Value = true;


                // Changing this Append order shifts every ItemArray index used by
                // GetModuleByIndex, and files already created keep their old layout.
                table.Columns.Append(col_ID, ADOX.DataTypeEnum.adInteger, 0); //自动编号为主键
                //设置字段为主键
                table.Keys.Append("PrimaryKey", ADOX.KeyTypeEnum.adKeyPrimary, "ID", "", "");

                table.Columns.Append(col_Name, ADOX.DataTypeEnum.adVarWChar, 50);

                table.Columns.Append(col_ModulePixelCols, ADOX.DataTypeEnum.adSmallInt, 5);

                table.Columns.Append(col_ModulePixelRows, ADOX.DataTypeEnum.adSmallInt, 5);

                table.Columns.Append(col_DriverCell, ADOX.DataTypeEnum.adVarWChar, 50);

                table.Columns.Append(col_DecodeType, ADOX.DataTypeEnum.adVarWChar, 50);

                table.Columns.Append(col_OEType, ADOX.DataTypeEnum.adVarWChar, 50);

                table.Columns.Append(col_DataGroup, ADOX.DataTypeEnum.adSmallInt, 5);

                table.Columns.Append(col_DirectionType, ADOX.DataTypeEnum.adVarWChar, 50);

                table.Columns.Append(col_PointTableData, ADOX.DataTypeEnum.adLongVarWChar, 16);

                table.Columns.Append(col_DataGroupSequence, ADOX.DataTypeEnum.adVarWChar, 50);

                table.Columns.Append(col_ScanCode, ADOX.DataTypeEnum.adVarWChar, 50);

                table.Columns.Append(col_RGBCode, ADOX.DataTypeEnum.adVarWChar, 50);

                table.Columns.Append(col_TotalPointInTable, ADOX.DataTypeEnum.adSmallInt, 5);

                table.Columns.Append(col_ScanType, ADOX.DataTypeEnum.adVarWChar, 50);

                table.Columns.Append(col_DriverNumber, ADOX.DataTypeEnum.adVarWChar, 50);

                // Appending to the catalog writes the table into the .mdb file.
                ocatalog.Tables.Append(table);
                table = null;
                return true;

            }
            catch (Exception ex)
            {
                Trace.WriteLine("创建灯板数据表失败: " + ex.Message);
                return false;
            }

        }

        /// <summary>
        /// 创建不规则箱体的数据表
        /// </summary>
        /// <param name="ocatalog"></param>
        /// <returns></returns>
        private bool CreatIrRegularCabinetTable(ADOX.Catalog ocatalog)
        {
            try
            {
                // Columns land as ID, Name, CabinetType, Width, Height, PhysicalDataGroupNum,
                // PointTableData, ModuleIDList, ModuleArrangeInCabinet, ModuleLocList,
                // ModuleSizeList, the ItemArray positions 0 to 10 read by
                // GetIrRegularCabinetByIndex and its helpers.
                ADOX.Table table = new Table();
                //创建表 
                table.ParentCatalog = ocatalog;
                table.Name = IrRegularCabinetTableName;

                //为表添加字段
                ADOX.Column col_ID = new ADOX.Column();
                col_ID.Type = ADOX.DataTypeEnum.adInteger; //自动编号
                col_ID.ParentCatalog = ocatalog;
                col_ID.Name = "ID";
                col_ID.DefinedSize = 9;                 //指定字段长度
                col_ID.Properties["AutoIncrement"].Value = true;//设置自动增加属性

                ADOX.Column col_CabinetType = new ADOX.Column();
                // CabinetType holds the enum's integer value.
                col_CabinetType.Type = ADOX.DataTypeEnum.adSmallInt;
                col_CabinetType.ParentCatalog = ocatalog;
                col_CabinetType.Name = _IrRegularCabinetField[0];
                col_CabinetType.DefinedSize = 5;    //指定字段长度
                col_CabinetType.Properties["Jet OLEDB:Allow Zero Length"].Value = false;

                ADOX.Column col_Width = new ADOX.Column();
                col_Width.Type = ADOX.DataTypeEnum.adSmallInt;
                col_Width.ParentCatalog = ocatalog;
                col_Width.Name = _IrRegularCabinetField[1];
                col_Width.DefinedSize = 5;    //指定字段长度
                col_Width.Properties["Jet OLEDB:Allow Zero Length"].Value = false;

                ADOX.Column col_Height = new ADOX.Column();
                col_Height.Type = ADOX.DataTypeEnum.adSmallInt;
                col_Height.ParentCatalog = ocatalog;
                col_Height.Name = _IrRegularCabinetField[2];
                col_Height.DefinedSize = 5;    //指定字段长度
                col_Height.Properties["Jet OLEDB:Allow Zero Length"].Value = false;

                ADOX.Column col_PhysicalDataGroupNum = new ADOX.Column();
                col_PhysicalDataGroupNum.Type = ADOX.DataTypeEnum.adSmallInt;
                col_PhysicalDataGroupNum.ParentCatalog = ocatalog;
                col_PhysicalDataGroupNum.Name = _IrRegularCabinetField[3];
                col_PhysicalDataGroupNum.DefinedSize = 5;    //指定字段长度
                col_PhysicalDataGroupNum.Properties["Jet OLEDB:Allow Zero Length"].Value = false;

                ADOX.Column col_PointTableData = new ADOX.Column();
                col_PointTableData.ParentCatalog = ocatalog;
                col_PointTableData.Type = ADOX.DataTypeEnum.adLongVarWChar;
                col_PointTableData.Name = _IrRegularCabinetField[4];
                col_PointTableData.DefinedSize = 16; //该字段以字符形式储存，如1-2-3

                col_PointTableData.Properties["Nullable"].Value = true;
                col_PointTableData.Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                ADOX.Column col_ModuleIDList = new ADOX.Column();
                col_ModuleIDList.ParentCatalog = ocatalog;
                // The ID list, port links, positions and sizes are Memo columns, so cabinets with
                // many modules aren't bound by the 50-character limit.
                col_ModuleIDList.Type = ADOX.DataTypeEnum.adLongVarWChar;
                col_ModuleIDList.Name = _IrRegularCabinetField[5];
                col_ModuleIDList.DefinedSize = 16; //该字段以字符形式储存，如1-2-3

                col_ModuleIDList.Properties["Nullable"].Value = true;
                col_ModuleIDList.Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                ADOX.Column col_ModuleArrangeInCabinet = new ADOX.Column();
                col_ModuleArrangeInCabinet.ParentCatalog = ocatalog;
                col_ModuleArrangeInCabinet.Type = ADOX.DataTypeEnum.adLongVarWChar;
                col_ModuleArrangeInCabinet.Name = _IrRegularCabinetField[6];
                col_ModuleArrangeInCabinet.DefinedSize = 16; //该字段以字符形式储存，如1-2-3

                col_ModuleArrangeInCabinet.Properties["Nullable"].Value = true;
                col_ModuleArrangeInCabinet.Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                ADOX.Column col_Name = new ADOX.Column();
                col_Name.Type = ADOX.DataTypeEnum.adVarWChar;
                col_Name.ParentCatalog = ocatalog;
                col_Name.Name = _IrRegularCabinetField[7];
                col_Name.DefinedSize = 50;    //指定字段长度
                col_Name.Properties["Nullable"].Value = true;
                col_Name.Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                ADOX.Column col_ModuleLocList = new ADOX.Column();
                col_ModuleLocList.ParentCatalog = ocatalog;
                col_ModuleLocList.Type = ADOX.DataTypeEnum.adLongVarWChar;
                col_ModuleLocList.Name = _IrRegularCabinetField[8];
                col_ModuleLocList.DefinedSize = 16; //该字段以字符形式储存，如1-2-3

                col_ModuleLocList.Properties["Nullable"].Value = true;
                col_ModuleLocList.Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                ADOX.Column col_ModuleSizeList = new ADOX.Column();
                col_ModuleSizeList.ParentCatalog = ocatalog;
                col_ModuleSizeList.Type = ADOX.DataTypeEnum.adLongVarWChar;
                col_ModuleSizeList.Name = _IrRegularCabinetField[9];
                col_ModuleSizeList.DefinedSize = 16; //该字段以字符形式储存，如1-2-3

                col_ModuleSizeList.Properties["Nullable"].Value = true;
                col_ModuleSizeList.Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                table.Columns.Append(col_ID, ADOX.DataTypeEnum.adInteger, 0); //自动编号为主键
                //设置字段为主键
                table.Keys.Append("PrimaryKey", ADOX.KeyTypeEnum.adKeyPrimary, "ID", "", "");

                // Name is appended second, though it is eighth in _IrRegularCabinetField; the
                // insert names its columns, so only the readers depend on this position.
                table.Columns.Append(col_Name, ADOX.DataTypeEnum.adVarWChar, 50);

                table.Columns.Append(col_CabinetType, ADOX.DataTypeEnum.adSmallInt, 5);

                table.Columns.Append(col_Width, ADOX.DataTypeEnum.adSmallInt, 5);

                table.Columns.Append(col_Height, ADOX.DataTypeEnum.adSmallInt, 5);

                table.Columns.Append(col_PhysicalDataGroupNum, ADOX.DataTypeEnum.adSmallInt, 5);

                table.Columns.Append(col_PointTableData, ADOX.DataTypeEnum.adLongVarWChar, 16);

                table.Columns.Append(col_ModuleIDList, ADOX.DataTypeEnum.adLongVarWChar, 16);

                table.Columns.Append(col_ModuleArrangeInCabinet, ADOX.DataTypeEnum.adLongVarWChar, 16);

                table.Columns.Append(col_ModuleLocList, ADOX.DataTypeEnum.adLongVarWChar, 16);

                table.Columns.Append(col_ModuleSizeList, ADOX.DataTypeEnum.adLongVarWChar, 16);

                ocatalog.Tables.Append(table);
                table = null;
                return true;

            }
            catch (Exception ex)
            {
                Trace.WriteLine("创建不规则箱体数据表失败: " + ex.Message);
                return false;
            }

        }

        /// <summary>
        /// 创建规则箱体的数据表
        /// </summary>
        /// <param name="ocatalog"></param>
        /// <returns></returns>
        private bool CreatRegularCabinetTable(ADOX.Catalog ocatalog)
        {
            try
            {
                // Resulting column order is ID, Name, CabinetType, Width, Height, PointTableData,
                // ModColsInCabinet, ModRowsInCabinet, ModuleID, ModCascadeType.
                ADOX.Table table = new Table();
                //创建表 
                table.ParentCatalog = ocatalog;
                table.Name = RegularCabinetTableName;

                //为表添加字段
                ADOX.Column col_ID = new ADOX.Column();
                col_ID.Type = ADOX.DataTypeEnum.adInteger; //自动编号
                col_ID.ParentCatalog = ocatalog;
                col_ID.Name = "ID";
                col_ID.DefinedSize = 9;                 //指定字段长度
                col_ID.Properties["AutoIncrement"].Value = true;//设置自动增加属性

                ADOX.Column col_CabinetType = new ADOX.Column();
                col_CabinetType.Type = ADOX.DataTypeEnum.adSmallInt;
                col_CabinetType.ParentCatalog = ocatalog;
                col_CabinetType.Name = _regularCabinetField[0];
                col_CabinetType.DefinedSize = 5;    //指定字段长度
                col_CabinetType.Properties["Jet OLEDB:Allow Zero Length"].Value = false;

                ADOX.Column col_Width = new ADOX.Column();
                col_Width.Type = ADOX.DataTypeEnum.adSmallInt;
                col_Width.ParentCatalog = ocatalog;
                col_Width.Name = _regularCabinetField[1];
                col_Width.DefinedSize = 5;    //指定字段长度
                col_Width.Properties["Jet OLEDB:Allow Zero Length"].Value = false;

                ADOX.Column col_Height = new ADOX.Column();
                col_Height.Type = ADOX.DataTypeEnum.adSmallInt;
                col_Height.ParentCatalog = ocatalog;
                col_Height.Name = _regularCabinetField[2];
                col_Height.DefinedSize = 5;    //指定字段长度
                col_Height.Properties["Jet OLEDB:Allow Zero Length"].Value = false;

                ADOX.Column col_PointTableData = new ADOX.Column();
                col_PointTableData.ParentCatalog = ocatalog;
                col_PointTableData.Type = ADOX.DataTypeEnum.adLongVarWChar;
                col_PointTableData.Name = _regularCabinetField[3];
                col_PointTableData.DefinedSize = 16; //该字段以字符形式储存，如1-2-3

                col_PointTableData.Properties["Nullable"].Value = true;
                col_PointTableData.Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                ADOX.Column col_ModColsInCabinet = new ADOX.Column();
                col_ModColsInCabinet.Type = ADOX.DataTypeEnum.adSmallInt;
                col_ModColsInCabinet.ParentCatalog = ocatalog;
                col_ModColsInCabinet.Name = _regularCabinetField[4];
                col_ModColsInCabinet.DefinedSize = 5;    //指定字段长度
                col_ModColsInCabinet.Properties["Jet OLEDB:Allow Zero Length"].Value = false;

                ADOX.Column col_ModRowsInCabinet = new ADOX.Column();
                col_ModRowsInCabinet.Type = ADOX.DataTypeEnum.adSmallInt;
                col_ModRowsInCabinet.ParentCatalog = ocatalog;
                col_ModRowsInCabinet.Name = _regularCabinetField[5];
                col_ModRowsInCabinet.DefinedSize = 5;    //指定字段长度
                col_ModRowsInCabinet.Properties["Jet OLEDB:Allow Zero Length"].Value = false;

                ADOX.Column col_ModuleID = new ADOX.Column();
                // ModuleID is a plain SmallInt holding an LEDModule ID; no key or relationship
                // ties it to that table.
                col_ModuleID.Type = ADOX.DataTypeEnum.adSmallInt;
                col_ModuleID.ParentCatalog = ocatalog;
                col_ModuleID.Name = _regularCabinetField[6];
                col_ModuleID.DefinedSize = 5;    //指定字段长度
                col_ModuleID.Properties["Jet OLEDB:Allow Zero Length"].Value = false;

                ADOX.Column col_Name = new ADOX.Column();
                col_Name.Type = ADOX.DataTypeEnum.adVarWChar;
                col_Name.ParentCatalog = ocatalog;
                col_Name.Name = _regularCabinetField[7];
                col_Name.DefinedSize = 50;    //指定字段长度
                col_Name.Properties["Nullable"].Value = true;
                col_Name.Properties["Jet OLEDB:Allow Zero Length"].Value = true;

                ADOX.Column col_ModCascadeType = new ADOX.Column();
                col_ModCascadeType.Type = ADOX.DataTypeEnum.adVarWChar;
                col_ModCascadeType.ParentCatalog = ocatalog;
                col_ModCascadeType.Name = _regularCabinetField[8];
                col_ModCascadeType.DefinedSize = 50;    //指定字段长度
                col_ModCascadeType.Properties["Nullable"].Value = true;
                // Zero-length text is refused; AddCabinet always writes an enum name here.
                col_ModCascadeType.Properties["Jet OLEDB:Allow Zero Length"].Value = false;


                table.Columns.Append(col_ID, ADOX.DataTypeEnum.adInteger, 0); //自动编号为主键
                //设置字段为主键
                table.Keys.Append("PrimaryKey", ADOX.KeyTypeEnum.adKeyPrimary, "ID", "", "");

                table.Columns.Append(col_Name, ADOX.DataTypeEnum.adVarWChar, 50);

                table.Columns.Append(col_CabinetType, ADOX.DataTypeEnum.adSmallInt, 5);

                table.Columns.Append(col_Width, ADOX.DataTypeEnum.adSmallInt, 5);

                table.Columns.Append(col_Height, ADOX.DataTypeEnum.adSmallInt, 5);

                table.Columns.Append(col_PointTableData, ADOX.DataTypeEnum.adLongVarWChar, 16);

                table.Columns.Append(col_ModColsInCabinet, ADOX.DataTypeEnum.adSmallInt, 5);

                table.Columns.Append(col_ModRowsInCabinet, ADOX.DataTypeEnum.adSmallInt, 5);

                table.Columns.Append(col_ModuleID, ADOX.DataTypeEnum.adSmallInt, 5);

                table.Columns.Append(col_ModCascadeType, ADOX.DataTypeEnum.adVarWChar, 50);

                ocatalog.Tables.Append(table);
                table = null;
                return true;

            }
            catch (Exception ex)
            {
                Trace.WriteLine("创建规则箱体数据表失败: " + ex.Message);
                return false;
            }

        }
        
        #region Module表相关函数
        private bool AccessClose()
        {
            // True means unusable: no connection object or a Closed state. Any other state lets
            // the caller go on.
            if (_dbConn == null || _dbConn.State == ConnectionState.Closed)
            {
                Trace.WriteLine("数据未打开，或已近关闭");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs a statement without parameters. The affected-row count isn't checked, so a
        /// statement matching nothing still returns true; any exception, including a syntax error
        /// in built SQL, is traced and returned as false.
        /// </summary>
        private bool ExecuteNonQuery(string strSQL)
        {    
            try
            {
                OleDbCommand oleDbCommand = new OleDbCommand(strSQL, _dbConn);
                oleDbCommand.ExecuteNonQuery();
                oleDbCommand.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ExecuteNonQuery异常：" + ex.Message);
            }
            return false;
        }

        private bool ExecuteNonQuery(string strSQL, string name)
        {
            try
            {
                OleDbCommand oleDbCommand = new OleDbCommand(strSQL, _dbConn);
                // For statements with exactly one "?", the Name placeholder. OLE DB parameters are
                // positional, so the "?" passed as name has no effect; null becomes an empty
                // string, which the Name columns allow.
                oleDbCommand.Parameters.AddWithValue("?", name ?? "");
                oleDbCommand.ExecuteNonQuery();
                oleDbCommand.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ExecuteNonQuery异常：" + ex.Message);
            }
            return false;
        }

        private bool GetDataSetBySQL(string strSQL, ref DataSet dataSet)
        {
            try
            {
                // Callers pass a new DataSet and read Tables[0], the table Fill creates.
                OleDbDataAdapter oleDbAdapter = new OleDbDataAdapter(strSQL, _dbConn);
                oleDbAdapter.Fill(dataSet);
                // GetUpdateCommand needs key column information in the select; every select here
                // is select * on a table keyed by ID, so it has it. An exception from this step
                // would still turn the call into false after Fill has loaded rows.
                OleDbCommandBuilder builder = new OleDbCommandBuilder(oleDbAdapter);
                oleDbAdapter.UpdateCommand = builder.GetUpdateCommand();
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetDataSetBySQL异常：" + ex.Message);
            }

            return false;
        }

        private bool GetModuleByIndex(int index, DataSet dataSet, ref LEDModuleProperty moduleProp)
        {
            try
            {
                // Reads one LEDModule row by position, each ItemArray index one above its
                // _moduleField index. Any parse or conversion failure throws and comes back as
                // false, with moduleProp partly overwritten.
                moduleProp.Name = dataSet.Tables[0].Rows[index].ItemArray[1].ToString();
                moduleProp.ModulePixelCols = System.Convert.ToInt32(dataSet.Tables[0].Rows[index].ItemArray[2]);
                moduleProp.ModulePixelRows = System.Convert.ToInt32(dataSet.Tables[0].Rows[index].ItemArray[3]);
                // Chip type goes through ChipTypeHelper.Parse, while the other enums use
                // Enum.Parse on the stored names.
                moduleProp.DriverChipType = ChipTypeHelper.Parse(dataSet.Tables[0].Rows[index].ItemArray[4].ToString());
                moduleProp.DecType = (DecodeType)Enum.Parse(typeof(DecodeType), dataSet.Tables[0].Rows[index].ItemArray[5].ToString());
                moduleProp.OEPolarity = (OEPolarityType)Enum.Parse(typeof(OEPolarityType), dataSet.Tables[0].Rows[index].ItemArray[6].ToString());
                // DataGroup is converted to a byte, so a stored value above 255 throws and fails
                // the read.
                moduleProp.DataGroup = System.Convert.ToByte(dataSet.Tables[0].Rows[index].ItemArray[7].ToString());
                moduleProp.DataDirectType = (DataDirectionType)Enum.Parse(typeof(DataDirectionType), dataSet.Tables[0].Rows[index].ItemArray[8].ToString());
                // An empty PointTableData comes back as the one-byte array {0}, because splitting
                // "" yields one empty piece; see StringConverByte.
                moduleProp.PointTableData = StringConverByte(dataSet.Tables[0].Rows[index].ItemArray[9].ToString());
                // The '-' joined text is split back into strings for DataMaskLib.ParseData,
                // reversing ConvertData and StringConverToString in AddModule.
                moduleProp.DataGroupSequence = DataMaskLib.ParseData(StringConverString(dataSet.Tables[0].Rows[index].ItemArray[10].ToString()));
                moduleProp.ScanABCDCode = DataMaskLib.ParseData(StringConverString(dataSet.Tables[0].Rows[index].ItemArray[11].ToString()));
                moduleProp.RGBCode = DataMaskLib.ParseRGBData(StringConverString(dataSet.Tables[0].Rows[index].ItemArray[12].ToString()));
                moduleProp.TotalPointInTable = System.Convert.ToInt32(dataSet.Tables[0].Rows[index].ItemArray[13]);
                moduleProp.ScanType = (ScanType)Enum.Parse(typeof(ScanType), dataSet.Tables[0].Rows[index].ItemArray[14].ToString());
                moduleProp.RowsCtrlByDataGroup = DataMaskLib.ParseData(StringConverString(dataSet.Tables[0].Rows[index].ItemArray[15].ToString()));
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetModuleByIndex异常：" + ex.Message);
            }

            return false;
        }

        private bool ExistLEDModuleProperty(LEDModuleProperty moduleProp,bool isChangeName, out int moduleID)
        {
            moduleID = 0;
            // Builds a where clause over every stored field except Name, formatted exactly as
            // AddModule formats values so the text compares equal; a 64x32 module starts " where
            // PixelCols = 64 and PixelRows = 32".
            string strSQL = " where " + _moduleField[1] + " = " + moduleProp.ModulePixelCols.ToString();
            strSQL +=       " and " + _moduleField[2] + " = " + moduleProp.ModulePixelRows.ToString();
            strSQL +=       " and " + _moduleField[3] + " = '" + ((moduleProp.DriverTypePro == 1 && moduleProp.DriverChipType == ChipType.Chip_SM16237) ? ChipType.Chip_SM16237DS : moduleProp.DriverChipType).ToString() + "'";
            strSQL +=       " and " + _moduleField[4] + " = '" + moduleProp.DecType.ToString() + "'";
            strSQL +=       " and " + _moduleField[5] + " = '" + moduleProp.OEPolarity.ToString() + "'";
            strSQL +=       " and " + _moduleField[6] + " = " + moduleProp.DataGroup.ToString();
            strSQL +=       " and " + _moduleField[7] + " = '" + moduleProp.DataDirectType.ToString() + "'";
            strSQL +=       " and " + _moduleField[8] + " = '" + ByteConverToString(moduleProp.PointTableData) + "'";
            strSQL +=       " and " + _moduleField[9] + " = '" + StringConverToString(DataMaskLib.ConvertData(moduleProp.DataGroupSequence)) + "'";
            strSQL +=       " and " + _moduleField[10] + " = '" + StringConverToString(DataMaskLib.ConvertData(moduleProp.ScanABCDCode)) + "'";
            strSQL +=       " and " + _moduleField[11] + " = '" + StringConverToString(DataMaskLib.ConvertRGBData(moduleProp.RGBCode)) + "'";
            strSQL +=       " and " + _moduleField[12] + " = " + moduleProp.TotalPointInTable.ToString();
            strSQL +=       " and " + _moduleField[13] + " = '" + moduleProp.ScanType.ToString() + "'";
            strSQL +=       " and " + _moduleField[14] + " = '" + StringConverToString(DataMaskLib.ConvertData(moduleProp.RowsCtrlByDataGroup)) + "'";
            strSQL = "select * from LEDModule" + strSQL;

            DataSet dataSet = new DataSet();
            // No AccessClose check here; the callers that need one make it before calling.
            if (!GetDataSetBySQL(strSQL, ref dataSet))
            {
                return false;
            }
            int count = dataSet.Tables[0].Rows.Count;
            if (count == 0)
            {
                return false;
            }
            // With several matching rows, the first one returned supplies the ID.
            if (!int.TryParse(dataSet.Tables[0].Rows[0].ItemArray[0].ToString(), out moduleID))
            {
                Trace.WriteLine("ExistLEDModuleProperty中ModuleID转化失败!");
                return false;
            }

            if (isChangeName)
            {
                //已存在该灯板，但是该灯板的名字与已存在的灯板名不同，则替换为修改后的名字
                if (dataSet.Tables[0].Rows[0].ItemArray[1].ToString() != moduleProp.Name)
                {
                    // The new name goes in as a parameter, and the method then returns the
                    // update's success rather than plain true.
                    strSQL = "update LEDModule set " + _moduleField[0] + " = ? where ID = " + moduleID.ToString();
                    return ExecuteNonQuery(strSQL, moduleProp.Name);
                }
            }

            return true;
        }

        /// <summary>
        /// 获取不规则箱体中每个灯板在数据库中的ID，并转成字符串
        /// </summary>
        /// <param name="moduleListInCabinet">不规则箱体属性</param>
        /// <param name="strModuleID">返回灯板ID的字符串</param>
        /// <returns></returns>
        private bool GetModuleIDStringInIrRegularCabinet(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet, ref string strModuleID)
        {
            // Each module is looked up by its parameters, not by any ID it carries; IDs are joined
            // in list order, e.g. modules found as 4, 4 and 7 give "4-4-7".
            for (int i = 0; i < moduleListInCabinet.Count; i++)
            {
                int moduleID;
                if (!ExistLEDModuleProperty(moduleListInCabinet[i].ModuleProperty, false, out moduleID))
                {
                    // One unknown module fails the whole conversion, leaving strModuleID holding
                    // the IDs joined so far.
                    return false;
                }
                if (i == 0)
                {
                    strModuleID = moduleID.ToString();
                }
                else
                {
                    strModuleID += (SEPARATOR + moduleID.ToString());
                }
            }
            return true;
        }

        /// <summary>
        /// 获取不规则箱体中每个灯板在数据库中的ID
        /// </summary>
        /// <param name="moduleListInCabinet">不规则箱体属性</param>
        /// <param name="moduleIDList">返回灯板ID列表</param>
        /// <returns></returns>
        private bool GetModuleIDStringInIrRegularCabinet(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet, out List<int> moduleIDList)
        {
            // Same lookup as the string overload, returning the IDs as a list; after a failure the
            // list holds the IDs found before it.
            moduleIDList = new List<int>();
            for (int i = 0; i < moduleListInCabinet.Count; i++)
            {
                int moduleID;
                if (!ExistLEDModuleProperty(moduleListInCabinet[i].ModuleProperty, false, out moduleID))
                {
                    return false;
                }
                moduleIDList.Add(moduleID); 
                
            }
            return true;
        }

        /// <summary>
        /// 获取不规则箱体中灯板物理分组之间的连接方式，并转成字符串
        /// </summary>
        /// <param name="physicalDataGroupNum">物理分组数</param>
        /// <param name="moduleListInCabinet">不规则箱体属性</param>
        /// <param name="connectInfoString">返回灯板连接方式的字符串</param>
        /// <returns></returns>
        private bool GetModuleConnectInfoString(int physicalDataGroupNum, List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet, ref string connectInfoString)
        {
            // For each physical group i and each connection position j, scans every module m and
            // its port entries n for the one with groupIndex i and connectIndex j, writing "m*n".
            // m is the module's position in the cabinet list, not its database ID.
            for (int i = 0; i < physicalDataGroupNum; i++)
            {
                string tmp = "";
                for (int j = 0; j < moduleListInCabinet.Count; j++)//因为要按照灯板连接的顺序，排序组成字符串，所以次数为moduleListInCabinet.Count
                {
                    for (int m = 0; m < moduleListInCabinet.Count; m++)
                    {
                        bool bFind = false;
                        for (int n = 0; n < moduleListInCabinet[m].GroupInfoInCabinet.Count; n++)
                        {
                            //找到i物理分组中连接顺序为j的灯板
                            if (moduleListInCabinet[m].GroupInfoInCabinet[n].groupIndex == i && moduleListInCabinet[m].GroupInfoInCabinet[n].connectIndex == j)
                            {
                                // Example: group 0 with module 0 port 0 at position 0 and module 2
                                // port 0 at position 1 gives "0*0-2*0". If no port claims position
                                // 0, the first hit is appended to an empty string with a leading
                                // '-', as "-2*0"; GetGroupInfoInCabinet skips that empty piece
                                // when reading.
                                if (j == 0)
                                {
                                    //类似：1*0，表示第1号灯板的第0接口
                                    tmp = m.ToString() + CONNECTSEPARATOR + n.ToString();
                                }
                                else
                                {
                                    //类似：1*1-2*1（1*1，表示第1号灯板的第1接口）（2*1，表示第2号灯板的第1接口）
                                    tmp = tmp + SEPARATOR + m.ToString() + CONNECTSEPARATOR + n.ToString();
                                }
                                bFind = true;
                                // Only the first port matching (i, j) is written; a second port
                                // with the same group and position is left out.
                                break;
                            }
                        }
                        if (bFind)
                        {
                            // Positions with no match add nothing, so gaps close up: entries
                            // written for positions 0 and 2 read back as positions 0 and 1.
                            break;
                        }
                    }
                }

                // Groups are joined with '|' in group order, e.g. "0*0-1*0|0*1-1*1" for two
                // groups; a group with no ports still adds an empty piece between separators.
                if (i == 0)
                {
                    //例如：(1*1-2*1-3*1|4*0-5*0-6*0)（1*1-2*1-3*1，第0物理分组有1号、2号、3号三个灯板组成，连接顺序如前）
                    //（4*0-5*0-6*0，第1物理分组由4号、5号、6号三个灯板组成，连接顺序如前）
                    connectInfoString = tmp;
                }
                else
                {
                    connectInfoString = connectInfoString + CABINETSEPARATOR + tmp;
                }
            }
            // Always true; a physicalDataGroupNum of 0 leaves connectInfoString as it was passed
            // in.
            return true;
        }

        private bool GetModuleIDOfIrRegularCabinet(int index, DataSet dataSet, out List<int> moduleIDList)
        {
            // DataSet version of the public method: parses ItemArray[7] of the given row into
            // module IDs.
            moduleIDList = null;
            if (dataSet.Tables[0].Rows.Count <= index)
            {
                return false;
            }

            // A cabinet stored with no modules has an empty ModuleIDList; splitting it gives one
            // empty piece that fails int.TryParse, so that row reads back as a failure.
            if (!StringConverToModuleIDList(dataSet.Tables[0].Rows[index].ItemArray[7].ToString(), out moduleIDList))
            {
                return false;
            }
            return true;
        }
        #endregion


        #region Cabinet表相关函数
        private bool GetRegularCabinetByIndex(int index, DataSet dataSet, out ICabinetProperty cabinetProp)
        {
            // The out object exists before the try, so it is non-null even when false is returned;
            // SearchCabinet discards it in that case.
            cabinetProp = new RegularCabinetProperty();
            RegularCabinetProperty regularCabinetProp = (RegularCabinetProperty)cabinetProp;
            try
            {
                // ToByte limits module columns and rows to 0 through 255; a larger stored value
                // throws and the read fails.
                byte modColsInCabinet = System.Convert.ToByte(dataSet.Tables[0].Rows[index].ItemArray[6].ToString());
                byte modRowInCabinet = System.Convert.ToByte(dataSet.Tables[0].Rows[index].ItemArray[7].ToString());

                LEDModuleProperty moduleProp = new LEDModuleProperty();
                // Loads the module by the stored ID, a second query against LEDModule.
                int moduleID = System.Convert.ToInt32(dataSet.Tables[0].Rows[index].ItemArray[8].ToString());
                if (!GetModule(moduleID, ref moduleProp))
                {
                    return false;
                }

                // Only the module, the two counts, Name and ModCascadeType come from the row; its
                // Width, Height and PointTableData aren't read, so the object carries whatever
                // SetProperty gives it.
                regularCabinetProp.SetProperty(moduleProp, modColsInCabinet, modRowInCabinet);
                regularCabinetProp.Name = dataSet.Tables[0].Rows[index].ItemArray[1].ToString();
                regularCabinetProp.ModCascadeType = (ModuleCascadeDiretion)Enum.Parse(typeof(ModuleCascadeDiretion), dataSet.Tables[0].Rows[index].ItemArray[9].ToString());
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetRegularCabinetByIndex异常：" + ex.Message);
            }

            return false;
        }

        private bool GetIrRegularCabinetByIndex(int index, DataSet dataSet, out ICabinetProperty cabinetProp)
        {
            cabinetProp = new IrRegularCabinetProperty();
            IrRegularCabinetProperty irRegularCabinetProp = (IrRegularCabinetProperty)cabinetProp;
            try
            {
                // PhysicalDataGroupNum comes from ItemArray 5 and Name from 1; Width, Height and
                // PointTableData aren't read back.
                irRegularCabinetProp.PhysicalDataGroupNum = System.Convert.ToInt32(dataSet.Tables[0].Rows[index].ItemArray[5].ToString());
                irRegularCabinetProp.Name = dataSet.Tables[0].Rows[index].ItemArray[1].ToString();

                //获取箱体中每块灯板信息
                List<int> moduleIDList;
                if (!GetModuleIDOfIrRegularCabinet(index, dataSet, out moduleIDList))
                {
                    return false;
                }

                // j indexes the ID list and also the position, size and connection strings, so all
                // four must stay in the module order AddCabinet wrote.
                for (int j = 0; j < moduleIDList.Count; j++)
                {                    
                    IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleInIrRegularCabinet;
                    if (!GetModuleInIrRegularCabinet(index, dataSet, j, moduleIDList[j], out moduleInIrRegularCabinet))
                    {
                        return false;
                    }
                    // Modules are added in stored order; a failure partway leaves the earlier
                    // modules in the out object.
                    irRegularCabinetProp.ModuleListInCabinet.Add(moduleInIrRegularCabinet);
                }                                
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("GetIrRegularCabinetByIndex异常：" + ex.Message);
            }

            return false;
        }

        private bool GetModuleInIrRegularCabinet(int index, DataSet dataSet, int moduleIndex,int moduleId, out IrRegularCabinetProperty.ModuleInIrRegularCabinet moduleInIrRegularCabinet)
        {
            moduleInIrRegularCabinet = new IrRegularCabinetProperty.ModuleInIrRegularCabinet();

            LEDModuleProperty tmpProp = new LEDModuleProperty();
            // One GetModule query per module; the module's DataGroup later decides how many port
            // entries it gets.
            if (!GetModule(moduleId, ref tmpProp))
            {
                return false;
            }
            moduleInIrRegularCabinet.ModuleProperty = tmpProp;

            int tmpXInCabinet;
            int tmpYInCabinet;
            // Position comes from ModuleLocList and size from ModuleSizeList, both picked by this
            // module's index.
            if(!AnalysisMdoluePositionInfo(index, dataSet, moduleIndex, out tmpXInCabinet, out tmpYInCabinet))
            {
                return false;
            }
            int tmpPixelColInCabinet;
            int tmpPixelRowInCabinet;
            if (!AnalysisMdolueSizeInfo(index, dataSet, moduleIndex, out tmpPixelColInCabinet, out tmpPixelRowInCabinet))
            {
                return false;
            }
            moduleInIrRegularCabinet.XInCabinet = tmpXInCabinet;
            moduleInIrRegularCabinet.YInCabinet = tmpYInCabinet;
            moduleInIrRegularCabinet.PixelColInCabinet = tmpPixelColInCabinet;
            moduleInIrRegularCabinet.PixelRowInCabinet = tmpPixelRowInCabinet;

            List<IrRegularCabinetProperty.ModuleGroupInCabinet> tmpGroupInfoInCabinet = new List<IrRegularCabinetProperty.ModuleGroupInCabinet>();
            // Port entries are rebuilt from the connection string, one per data group of this
            // module.
            GetGroupInfoInCabinet(index, dataSet, moduleIndex, tmpProp.DataGroup, ref tmpGroupInfoInCabinet);
            moduleInIrRegularCabinet.GroupInfoInCabinet = tmpGroupInfoInCabinet;
            return true;
        }

        private void GetGroupInfoInCabinet(int index, DataSet dataSet, int moduleIndex, byte dataGroup, ref List<IrRegularCabinetProperty.ModuleGroupInCabinet> groupInfoInCabinet)
        {
            // Creates one entry per port, dataGroup of them, then fills them from the connection
            // string; a port found nowhere keeps the entry's initial values.
            for (int i = 0; i < dataGroup; i++)
            {
                IrRegularCabinetProperty.ModuleGroupInCabinet tmpGroupInfo = new IrRegularCabinetProperty.ModuleGroupInCabinet();
                groupInfoInCabinet.Add(tmpGroupInfo);
            }

            string strModuleConnectInfo = dataSet.Tables[0].Rows[index].ItemArray[8].ToString();
            // Splitting on '|' gives one piece per physical group; the piece's position i becomes
            // groupIndex.
            string[] strDataGroup = strModuleConnectInfo.Split(CABINETSEPARATOR);
            
            for (int i = 0; i < strDataGroup.Length; i++)
            {
                string[] strDataList = strDataGroup[i].Split(SEPARATOR);//连接在一起的灯板组，如1*1-2*1-3*1
                if (strDataList.Length == 0)
                {
                    continue;
                }
                for (int j = 0; j < strDataList.Length; j++)
                {
                    string[] strModuleInfo = strDataList[j].Split(CONNECTSEPARATOR);//连接在一起的灯板信息，类似:1*1
                    if (strModuleInfo.Length < 1)
                    {
                        continue;
                    }
                    else
                    {
                        int tmpModuleIndex;
                        // Pieces that don't parse, such as the empty one left by a leading '-',
                        // are skipped.
                        if (!int.TryParse(strModuleInfo[0], out tmpModuleIndex))
                        {
                            continue;
                        }
                        int tmpPort;
                        // A piece without '*' has only one part, so reading the second part
                        // throws; the exception reaches GetIrRegularCabinetByIndex, which returns
                        // false.
                        if (!int.TryParse(strModuleInfo[1], out tmpPort))
                        {
                            continue;
                        }

                        // Ports at or past the module's data group count are ignored, since no
                        // entry exists for them.
                        if (tmpPort >= dataGroup)
                        {
                            continue;
                        }
                        // Only entries naming the module being rebuilt are used.
                        if (moduleIndex != tmpModuleIndex)
                        {
                            continue;
                        }
                        // Example: string "0*0-1*0|0*1-1*1", moduleIndex 1, dataGroup 2. Group 0
                        // hits "1*0" at position 1, so port 0 gets group 0, connect 1; group 1
                        // hits "1*1", so port 1 gets group 1, connect 1.
                        groupInfoInCabinet[tmpPort].groupIndex = (byte)i;
                        groupInfoInCabinet[tmpPort].connectIndex = (byte)j;

                        // Leaves the group after the first hit, so a module is linked into each
                        // group through at most one port.
                        break;
                    }
                }
            }
        }


        private void CombinationMdoluePositionInfo(List<IrRegularCabinetProperty.ModuleInIrRegularCabinet> moduleListInCabinet, ref string sizeInfo, ref string locInfo)
        {
            // Writes sizes into sizeInfo and positions into locInfo as '-' joined "(a,b)" pairs;
            // two 32x16 modules at (0,0) and (32,0) give "(32,16)-(32,16)" and "(0,0)-(32,0)".
            // Values must be non-negative, because a minus sign would be read as the '-' separator
            // when parsed back. An empty list leaves both strings unchanged.
            for (int i = 0; i < moduleListInCabinet.Count; i++)
            {
                if (i == 0)
                {
                    sizeInfo = "(" + moduleListInCabinet[i].PixelColInCabinet.ToString() + "," + moduleListInCabinet[i].PixelRowInCabinet.ToString() + ")";
                    locInfo = "(" + moduleListInCabinet[i].XInCabinet.ToString() + "," + moduleListInCabinet[i].YInCabinet.ToString() + ")";
                }
                else
                {
                    sizeInfo += ("-" + "(" + moduleListInCabinet[i].PixelColInCabinet.ToString() + "," + moduleListInCabinet[i].PixelRowInCabinet.ToString() + ")");
                    locInfo += ("-" + "(" + moduleListInCabinet[i].XInCabinet.ToString() + "," + moduleListInCabinet[i].YInCabinet.ToString() + ")");                    
                }
            }
        }

        /// <summary>
        /// 解析不规则箱体中灯板排列信息中(x,y)数据
        /// </summary>
        /// <param name="index">箱体信息的在数据库表中位置</param>
        /// <param name="dataSet">一组存放箱体信息的数据表</param>
        /// <param name="moduleIndex">箱体中灯板列表中的下标</param>
        /// <param name="XInCabinet">灯板在箱体中的x坐标信息</param>
        /// <param name="YInCabinet">灯板在箱体中的y坐标信息</param>
        /// <returns></returns>
        private bool AnalysisMdoluePositionInfo(int index, DataSet dataSet, int moduleIndex, out int XInCabinet, out int YInCabinet)
        {
            XInCabinet = 0;
            YInCabinet = 0;
            // ItemArray[9] is ModuleLocList, the "(x,y)" pairs.
            string infoString = dataSet.Tables[0].Rows[index].ItemArray[9].ToString();
            string[] items = infoString.Split(SEPARATOR);
            if (moduleIndex >= items.Length)
            {
                return false;
            }
            // Example: "(0,0)-(32,0)" with moduleIndex 1 picks "(32,0)", which splits into "(32"
            // and "0)".
            string[] coordParts = items[moduleIndex].Split(',');
            if (coordParts.Length != 2)
            {
                return false;
            }

            // Substring from 1 drops the leading '(' and Remove drops the trailing ')', giving
            // "32" and "0".
            string xText = coordParts[0].Substring(1, coordParts[0].Length - 1);
            string yText = coordParts[1].Remove(coordParts[1].Length - 1);
            if (!int.TryParse(xText, out XInCabinet))
            {
                return false;
            }
            if (!int.TryParse(yText, out YInCabinet))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 解析不规则箱体中灯板排列信息中(width，height)数据
        /// </summary>
        /// <param name="index">箱体信息的在数据库表中位置</param>
        /// <param name="dataSet">一组存放箱体信息的数据表</param>
        /// <param name="moduleIndex">箱体中灯板列表中的下标</param>
        /// <param name="PixelColInCabinet">灯板在箱体中的width信息</param>
        /// <param name="PixelRowInCabinet">灯板在箱体中的height信息</param>
        /// <returns></returns>
        private bool AnalysisMdolueSizeInfo(int index, DataSet dataSet, int moduleIndex, out int PixelColInCabinet, out int PixelRowInCabinet)
        {
            PixelColInCabinet = 0;
            PixelRowInCabinet = 0;
            // ItemArray[10] is ModuleSizeList, parsed the same way into pixel columns and rows.
            string infoString = dataSet.Tables[0].Rows[index].ItemArray[10].ToString();
            string[] items = infoString.Split(SEPARATOR);
            // moduleIndex equal to items.Length passes this check and then indexes past the array.
            // The resulting exception is caught by GetIrRegularCabinetByIndex, which returns
            // false.
            if (moduleIndex > items.Length)
            {
                return false;
            }
            string[] sizeParts = items[moduleIndex].Split(',');
            if (sizeParts.Length != 2)
            {
                return false;
            }

            string colText = sizeParts[0].Substring(1, sizeParts[0].Length - 1);
            string rowText = sizeParts[1].Remove(sizeParts[1].Length - 1);
            if (!int.TryParse(colText, out PixelColInCabinet))
            {
                return false;
            }
            if (!int.TryParse(rowText, out PixelRowInCabinet))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 通用表格相关函数
        private string ByteConverToString(byte[] byt)
        {
            // null and empty both give ""; e.g. {5,0,12} gives "5-0-12".
            if (byt == null || byt.Length == 0)
            {
                return "";
            }

            string str = byt[0].ToString();
            for (int i = 1; i < byt.Length; i++)
            {
                str += (SEPARATOR + byt[i].ToString());
            }
            return str;
        }

        private byte[] StringConverByte(string strByte)
        {
            // Reverses ByteConverToString, except that "" splits into one empty piece and returns
            // {0} rather than an empty array; unparsable pieces also become 0 with only a trace.
            string[] strArray = strByte.Split(SEPARATOR);
            byte[] byteArray = new byte[strArray.Length];
            for (int i = 0; i < strArray.Length; i++)
            {
                if (!byte.TryParse(strArray[i], out byteArray[i]))
                {
                    byteArray[i] = 0;
                    Trace.WriteLine("StringConverByte转换失败！");
                }
            }            

            return byteArray;
        }

        private string StringConverToString(string[] str)
        {
            // null or empty gives ""; an element containing '-' splits into extra elements when
            // StringConverString reads it back.
            if (str == null || str.Length == 0)
            {
                return "";
            }

            string strOut = str[0].ToString();
            for (int i = 1; i < str.Length; i++)
            {
                strOut += (SEPARATOR + str[i].ToString());
            }
            return strOut;
        }

        private string[] StringConverString(string strByte)
        {
            // A plain split, so "" yields a one-element array holding an empty string.
            string[] strArray = strByte.Split(SEPARATOR);
            return strArray;
        }

        /// <summary>
        /// 判断两个byte数组是否相同
        /// </summary>
        /// <param name="newByte"></param>
        /// <param name="oldByte"></param>
        /// <returns></returns>
        private bool ByteEqual(byte[] newByte, byte[] oldByte)
        {
            // Both arrays must be non-null, since Length is read without a check.
            if (newByte.Length != oldByte.Length)
            {
                return false;
            }
            for (int i = 0; i < newByte.Length; i++)
            {
                if (newByte[i] != oldByte[i])
                {
                    return false;
                }
            }
            return true;
        }

        private bool StringConverToModuleIDList(string strID, out List<int> moduleIDList)
        {
            moduleIDList = new List<int>();
            // Example: "3-7-7" gives [3, 7, 7]; the first piece that isn't an integer returns
            // false with the IDs parsed so far.
            string[] strArray = strID.Split(SEPARATOR);
            for (int i = 0; i < strArray.Length; i++)
            {
                int moduleID;
                if (!int.TryParse(strArray[i], out moduleID))
                {
                    Trace.WriteLine("StringConverToModuleIDList转换失败！");
                    return false;
                }
                moduleIDList.Add(moduleID);
            }
            return true;
        }

        private bool ExistCabinet(ICabinetProperty cabinetProp, bool isChangeName, out int cabinetID)
        {
            cabinetID = 0;
            // strSQL stays empty for a CabinetType matching neither table; that empty query fails
            // in GetDataSetBySQL and the method returns false.
            string strSQL = "";
            if (cabinetProp.CabinetType == CabinetType.RegularCabinet)
            {
                RegularCabinetProperty regularCabinetProp = (RegularCabinetProperty)cabinetProp;

                // The regular match covers type, size, point table, module grid, module ID and
                // cascade type; Name is left out so a renamed copy still counts as existing.
                strSQL = " where " + _regularCabinetField[0] + " = " + ((int)regularCabinetProp.CabinetType).ToString();
                strSQL += (" and " + _regularCabinetField[1] + " = " + regularCabinetProp.Width.ToString());
                strSQL += (" and " + _regularCabinetField[2] + " = " + regularCabinetProp.Height.ToString());
                strSQL += (" and " + _regularCabinetField[3] + " = '" + ByteConverToString(regularCabinetProp.PointTableData) + "'");
                strSQL += (" and " + _regularCabinetField[4] + " = " + regularCabinetProp.ModColsInCabinet.ToString());
                strSQL += (" and " + _regularCabinetField[5] + " = " + regularCabinetProp.ModRowsInCabinet.ToString());

                //获取箱体中所使用的灯板信息在数据库中的ID
                int moduleID;
                // An unstored module can't be referenced by any cabinet row, so the answer is
                // false without querying.
                if (!ExistLEDModuleProperty(regularCabinetProp.ModuleProperty, false, out moduleID))
                {
                    Trace.WriteLine("判断规则箱体是否存在时，相应的灯板信息在Module表中无法找到，则该箱体也就不存在");
                    return false;
                }
                strSQL += (" and " + _regularCabinetField[6] + " = " + moduleID.ToString());
                strSQL += (" and " + _regularCabinetField[8] + " = '" + regularCabinetProp.ModCascadeType.ToString() + "'");


                strSQL = "select * from RegularCabinet" + strSQL;
            }
            else if (cabinetProp.CabinetType == CabinetType.IrRegularCabinet)
            {
                IrRegularCabinetProperty irRegularCabinetProp = (IrRegularCabinetProperty)cabinetProp;

                // The irregular match compares the same serialized strings AddCabinet writes, so
                // module order, port links, positions and sizes must all agree exactly, not just
                // the set of modules.
                strSQL = " where " + _IrRegularCabinetField[0] + " = " + ((int)irRegularCabinetProp.CabinetType).ToString();
                strSQL += (" and " + _IrRegularCabinetField[1] + " = " + irRegularCabinetProp.Width.ToString());
                strSQL += (" and " + _IrRegularCabinetField[2] + " = " + irRegularCabinetProp.Height.ToString());
                strSQL += (" and " + _IrRegularCabinetField[3] + " = " + irRegularCabinetProp.PhysicalDataGroupNum.ToString());
                strSQL += (" and " + _IrRegularCabinetField[4] + " = '" + ByteConverToString(irRegularCabinetProp.PointTableData) + "'");

                //获取箱体中每个灯板在数据库中的ID，并转成字符串，如：1-2-3
                string strModuleID = "";
                if (!GetModuleIDStringInIrRegularCabinet(irRegularCabinetProp.ModuleListInCabinet, ref strModuleID))
                {
                    Trace.WriteLine("判断不规则箱体是否存在时，相应的灯板信息在Module表中无法找到，不规则箱体不存在");
                    return false;
                }
                strSQL += (" and " + _IrRegularCabinetField[5] + " = '" + strModuleID + "'");

                //获取箱体中灯板物理分组之间的连接方式，并转成字符串
                string strModuleConnectInfo = "";
                GetModuleConnectInfoString(irRegularCabinetProp.PhysicalDataGroupNum, irRegularCabinetProp.ModuleListInCabinet, ref strModuleConnectInfo);
                strSQL += (" and " + _IrRegularCabinetField[6] + " = '" + strModuleConnectInfo + "'");


                string strModuleArrangeInCabinet = "";
                string strModuleLocList = "";
                // As in AddCabinet, the second argument receives sizes and the third positions, so
                // ModuleLocList is compared with positions and ModuleSizeList with sizes.
                CombinationMdoluePositionInfo(irRegularCabinetProp.ModuleListInCabinet, ref strModuleArrangeInCabinet, ref strModuleLocList);
                strSQL += (" and " + _IrRegularCabinetField[8] + " = '" + strModuleLocList + "'");
                strSQL += (" and " + _IrRegularCabinetField[9] + " = '" + strModuleArrangeInCabinet + "'");
                
                strSQL = "select * from IrRegularCabinet" + strSQL;
            }

            DataSet dataSet = new DataSet();
            if (!GetDataSetBySQL(strSQL, ref dataSet))
            {
                return false;
            }
            int count = dataSet.Tables[0].Rows.Count;
            if (count == 0)
            {
                return false;
            }
            // The first matching row supplies the ID.
            if (!int.TryParse(dataSet.Tables[0].Rows[0].ItemArray[0].ToString(), out cabinetID))
            {
                Trace.WriteLine("ExistCabinet中cabinetID转化失败!");
                return false;
            }

            if (isChangeName)
            {
                //已存在该箱体，但是该箱体的名字与已存在的箱体名不同，则替换为修改后的名字
                if (dataSet.Tables[0].Rows[0].ItemArray[1].ToString() != cabinetProp.Name)
                {
                    strSQL = "";
                    if (cabinetProp.CabinetType == CabinetType.RegularCabinet)
                    {
                        // Index 7 is Name in both field arrays, so the same index renames either
                        // table's row.
                        strSQL = "update RegularCabinet set " + _regularCabinetField[7] + " = ? where ID = " + cabinetID.ToString();
                    }
                    else if (cabinetProp.CabinetType == CabinetType.IrRegularCabinet)
                    {
                        strSQL = "update IrRegularCabinet set " + _IrRegularCabinetField[7] + " = ? where ID = " + cabinetID.ToString();
                    }

                    // Returns the update's result instead of true.
                    return ExecuteNonQuery(strSQL, cabinetProp.Name);
                }
            }

            return true;
        }
        #endregion

        #endregion
    }

    
}
