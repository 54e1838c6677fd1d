/*
 * Stores and loads LED cabinet calibration data through the shared OLE DB connection _dbconn. The
 * data covers per-pixel red, green and blue luminance and chromaticity (Lum, Cx, Cy) for a
 * rectangle of a named cabinet, named configuration file blobs, edge coefficients per LED color,
 * and global revise values keyed by cabinet pixel size. The writers share one pattern. They delete
 * the matching rows, fill a DataSet from the same table to get its columns, add new DataRows, and
 * let OleDbCommandBuilder generate the INSERT that runs on Update. WriteMesDBData and
 * ReadCabMeasures share one array layout: pixel slot (rowOffset * blockCols + colOffset) * 3 holds
 * red, +1 holds green and +2 holds blue. Failures inside the try blocks come back as a
 * CabinetDBOperateResType code rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using NovaCLB.CommonClass;
using System.Data.Common;
using System.Windows.Forms;
using System.Drawing;

namespace Nova.Database
{
    /// <summary>
    /// 数据库的写入，查找；          
    /// 操作= 访问 + 运算
    /// </summary>
    public partial class CabinetScreenAccessor : ICabinetScreenAccessor
    {

        #region 重要函数

        /// <summary>
        /// Replaces the stored measurements of one cabinet's rectangle BegPixCol..EndPixCol by
        /// BegPixRow..EndPixRow, both ends inclusive. RGBMeasures must hold at least 3 * BlockCols
        /// * BlockRows entries in the shared row-major layout. Unlike the public methods, it checks
        /// neither _dbconn nor _bMeasWriting, and it returns only DB_SUCCESS or DB_OTHERS.
        /// </summary>
        private CabinetDBOperateResType WriteMesDBData(MeasuresZoneInfo meaZoneInfo)
        {
            CabinetDBOperateResType res = CabinetDBOperateResType.DB_OTHERS;

            // Bounds are inclusive, so columns 10..13 give BlockCols = 4. If an end is below its
            // begin, the count is zero or negative: the delete still runs but the loops insert
            // nothing.
            long BlockCols = meaZoneInfo.EndPixCol - meaZoneInfo.BegPixCol + 1;
            long BlockRows = meaZoneInfo.EndPixRow - meaZoneInfo.BegPixRow + 1;
                        
            OleDbDataAdapter oleDataAdapter = new OleDbDataAdapter();
            OleDbCommand oleCmd = new OleDbCommand();
            oleCmd.Connection = _dbconn;            
            DataSet d_set = new DataSet();
            // The builder starts with no adapter and is attached at 53, after SelectCommand is
            // set, because it derives its generated commands from that select.
            OleDbCommandBuilder oleCmdBulder = new OleDbCommandBuilder();
            try
            { 
                   //------------(1)删除已存在的记录 ---------------                 
                   oleCmd.CommandText = @"delete from PixelMeasure where PixelRow >="
                                         + meaZoneInfo.BegPixRow
                                         + "and  PixelRow <=" + meaZoneInfo.EndPixRow
                                         + "and PixelCol >="+ meaZoneInfo.BegPixCol 
                                         + "and PixelCol <= " + meaZoneInfo.EndPixCol
                                         + "and CabinetName = ?";
                   // OLE DB parameters are positional, so this value fills the single '?' in the
                   // text. The name "@CabinetName" is not used for matching. A null cabinet name
                   // is sent as an empty string.
                   oleCmd.Parameters.AddWithValue("@CabinetName", meaZoneInfo.CabinetName ?? string.Empty);
                   oleCmd.ExecuteNonQuery();
                   // The command object is reused for the select below, which has no '?', so the
                   // parameter must be removed first.
                   oleCmd.Parameters.Clear();

                   //------------I.Auto插入固定值-------------------
                    //准备
                   oleCmd.CommandText = "select * from PixelMeasure where PixelRow < 0";
                   oleDataAdapter.SelectCommand = oleCmd;                                                                  
                   oleDataAdapter.Fill(d_set);                   
                   oleCmdBulder.DataAdapter = oleDataAdapter;
                   // Once attached to the adapter, the builder also supplies the INSERT command
                   // that Update uses for rows in the Added state, which are the only kind added
                   // below.
                   oleDataAdapter.UpdateCommand = oleCmdBulder.GetUpdateCommand(); 
                     
                   int i = 0;
                   for (int irow = 0; irow < BlockRows; irow++)
                   {
                       for (int icol = 0; icol < BlockCols; icol++)
                       {
                           // Worked example with BlockCols = 3: irow = 1 and icol = 2 give
                           // (1*3+2)*3 = 15. Red is read from entry 15, green from 16 and blue
                           // from 17.
                           i = (int)(irow * BlockCols + icol) * 3;
                           
                           DataRow dr = d_set.Tables[0].NewRow();
                           dr["CabinetName"] = meaZoneInfo.CabinetName;                                         
                           // Stored positions are absolute cabinet pixels, not offsets within the
                           // block.
                           dr["PixelCol"] = meaZoneInfo.BegPixCol + icol;
                           dr["PixelRow"] = meaZoneInfo.BegPixRow + irow;

                           dr["RLum"] = meaZoneInfo.RGBMeasures[i].Lum;
                           dr["RCx"] = meaZoneInfo.RGBMeasures[i].Cx;
                           dr["RCy"] = meaZoneInfo.RGBMeasures[i].Cy;

                           dr["GLum"] = meaZoneInfo.RGBMeasures[i + 1].Lum;
                           dr["GCx"] = meaZoneInfo.RGBMeasures[i + 1].Cx;
                           dr["GCy"] = meaZoneInfo.RGBMeasures[i + 1].Cy;

                           dr["BLum"] = meaZoneInfo.RGBMeasures[i + 2].Lum;
                           dr["BCx"] = meaZoneInfo.RGBMeasures[i + 2].Cx;
                           dr["BCy"] = meaZoneInfo.RGBMeasures[i + 2].Cy;
                           
                           d_set.Tables[0].Rows.Add(dr);
                         }
                         // Update is called once per block row and inserts that row's Added
                         // DataRows. Update leaves them Unchanged, and Clear then drops them, so
                         // the table never holds more than BlockCols rows and the next Update
                         // sends only new rows.
                         oleDataAdapter.Update(d_set.Tables[0]); 
                         d_set.Tables[0].Clear();
                    }
                  //-------------------------------------


                  res = CabinetDBOperateResType.DB_SUCCESS;

              }
              catch (Exception)
              {
                  // Any exception lands here and returns DB_OTHERS, including IndexOutOfRange from
                  // a RGBMeasures array that is too short. Deletes and inserts already executed
                  // before the failure are not undone by this method.
                  res = CabinetDBOperateResType.DB_OTHERS;
              }
              finally
              {
                  // The finally block disposes every object on both the success and the failure
                  // path.
                  oleCmd.Dispose();
                  oleDataAdapter.Dispose();                    
                  d_set.Dispose();
                  oleCmdBulder.Dispose();
             }

            return res;
        }

        /// <summary>
        /// 读MeasuresZone校正数据
        /// </summary>
        public CabinetDBOperateResType ReadCabMeasures(string CabinetName,long BegPixCol, long BegPixRow, long EndPixCol, long EndPixRow,
            out CIE_XYZ[] RGBMeasures,out List<Point> EmptyPixList)
        {
            // Reads the measurements of a rectangle back into the shared 3-per-pixel layout and
            // lists pixels with no record. RGBMeasures stays null on every return before 156, and
            // EmptyPixList starts empty. Checks run in this order: connection, parameters, cabinet
            // info, range against cabinet size, then the _bMeasWriting busy flag.
            RGBMeasures = null;
            EmptyPixList = new List<Point>();           
            CabinetDBOperateResType res = CabinetDBOperateResType.DB_OTHERS;            
            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;

            //------------(1)参数检查 -----------------
            if (BegPixCol > EndPixCol || BegPixRow > EndPixRow || CabinetName.Trim() == string.Empty)
                return CabinetDBOperateResType.DB_INVALID_PARAS;

            // GetCabinetInfo fills all of these outputs, but only CabPixCols and CabPixRows are
            // used here.
            bool IsUseCalBools;
            double LedPitch;

            long CabPixCols;
            long CabPixRows;
            DateTime SizeEditTime;
            string EmptyPixData;
            // Any non-success code from GetCabinetInfo, such as an unknown cabinet, is returned to
            // the caller unchanged.
            res = GetCabinetInfo(CabinetName,out IsUseCalBools, out LedPitch, out CabPixCols, out CabPixRows,out SizeEditTime,out EmptyPixData);
            if (res != CabinetDBOperateResType.DB_SUCCESS)
                return res;
            
            if(res == CabinetDBOperateResType.DB_SUCCESS)
            {
                // Pixel indices are zero-based. A cabinet 64 columns wide accepts EndPixCol values
                // from 0 to 63, and 64 returns DB_INVALID_PARAS.
                if(EndPixCol > CabPixCols - 1 || EndPixRow > CabPixRows -1)
                    return CabinetDBOperateResType.DB_INVALID_PARAS;
            }


            // While _bMeasWriting is set the read is refused with DB_OCCUPY. Because this check
            // comes after validation, invalid parameters are reported first.
            if (_bMeasWriting)
                return CabinetDBOperateResType.DB_OCCUPY;

            OleDbDataReader dataReader = null;           
            OleDbCommand oleCmd = new OleDbCommand();
            oleCmd.Connection = _dbconn;
            
            try
            {

                //------------(2)读数据----------------
                
                //准备
                long BlockCols = EndPixCol - BegPixCol + 1;
                long BlockRows = EndPixRow - BegPixRow + 1;
                long BlockLeds = BlockRows * BlockCols;
                // The array is allocated before the query, so the early returns below hand back an
                // array of default values. A 3 by 2 block gives 6 LEDs and 18 entries.
                RGBMeasures = new CIE_XYZ[BlockLeds * 3];
                              
                
                // The filter is the same inclusive rectangle and cabinet test that WriteMesDBData
                // deletes by, with the cabinet bound to '?'.
                oleCmd.CommandText = @"select * from PixelMeasure where PixelRow >="
                                      + BegPixRow
                                      + "and  PixelRow <=" + EndPixRow                                      
                                      + "and PixelCol >=" + BegPixCol
                                      + "and PixelCol <= " + EndPixCol
                                      + "and CabinetName = ?";
                oleCmd.Parameters.AddWithValue("@CabinetName", CabinetName);
                dataReader = oleCmd.ExecuteReader();

                // With no matching rows the method returns DB_NOFOUND_SPECIFIEDDATA. EmptyPixList
                // stays empty and RGBMeasures holds all defaults.
                if (!dataReader.HasRows)
                {
                    
                    return CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
                }

                // The BindingSource enumerates the reader into its List, one DbDataRecord per row.
                // This gives a record count and access by position, which the forward-only reader
                // lacks. After this the reader is consumed.
                BindingSource bindSource = new BindingSource();
                bindSource.DataSource = dataReader;
                int rec_nums = bindSource.List.Count;     //可读取的记录项数                
                //获取字段索引
                DbDataRecord dbRecord = (DbDataRecord)bindSource.List[0];

                // Column ordinals are taken once from the first record and reused for every
                // record, since all rows share the select's column set.
                int colcol = dbRecord.GetOrdinal("PixelCol");
                int rowrow = dbRecord.GetOrdinal("PixelRow");
                int lum_red = dbRecord.GetOrdinal("RLum");
                int x_red = dbRecord.GetOrdinal("RCx");
                int y_red = dbRecord.GetOrdinal("RCy");
                int lum_gre = dbRecord.GetOrdinal("GLum");
                int x_gre = dbRecord.GetOrdinal("GCx");
                int y_gre = dbRecord.GetOrdinal("GCy");
                int lum_blu = dbRecord.GetOrdinal("BLum");
                int x_blu = dbRecord.GetOrdinal("BCx");
                int y_blu = dbRecord.GetOrdinal("BCy");


                //判定记录项数与预定记录项数的关系
                if (rec_nums < BlockLeds)
                {
                    // Fewer records than pixels is not fatal. Reading continues, the missing
                    // pixels go into EmptyPixList, and the final result stays DB_DATALACK.
                    res = CabinetDBOperateResType.DB_DATALACK;
                }
                if (rec_nums > BlockLeds)
                {
                    // More records than pixels in the rectangle gives DB_OVERFLOW, and nothing is
                    // copied into RGBMeasures.
                    return CabinetDBOperateResType.DB_OVERFLOW;
                }

                // visitIndex maps each pixel slot to the position of its record in
                // bindSource.List. Its default 0 means both "record 0" and "no record", and the
                // hole logic below must tell these apart.
                int[] visitIndex = new int[BlockLeds];
                int index;
                long I1 = 0;
                long I2 = 0;
                long I3 = 0;



                //获取索引
                for (int i = 0; i < rec_nums; i++)
                {
                    dbRecord = (DbDataRecord)bindSource.List[i];
                    I1 = Convert.ToInt64(dbRecord.GetValue(colcol));
                    I2 = Convert.ToInt64(dbRecord.GetValue(rowrow));
                    // The pixel's slot is derived from the record's own PixelCol and PixelRow, not
                    // from the order of rows. With columns 2..4, rows 1..2 (BlockCols 3), a record
                    // at column 3, row 2 lands in slot (2-1)*3 + (3-2) = 4.
                    I3 = (I2 - BegPixRow) * BlockCols + I1 - BegPixCol;
                    // A computed slot at or past BlockLeds is ignored rather than written.
                    if (I3 < BlockLeds)
                    {
                        visitIndex[I3] = i;
                    }

                }

                #region 像素空洞附加


                // Holes are searched for only when fewer records than pixels came back.
                if (res == CabinetDBOperateResType.DB_DATALACK)
                {
                    //像素空洞数据附加
                    //---------------------------------------------------------------

                    int x = 0;
                    int y = 0;

                    int BegPixIndex;

                    dbRecord = (DbDataRecord)bindSource.List[0];
                    I1 = Convert.ToInt64(dbRecord.GetValue(colcol));
                    I2 = Convert.ToInt64(dbRecord.GetValue(rowrow));
                    // This is the slot filled by record 0. There a visitIndex value of 0 is
                    // genuine, so the slot must not be reported as empty.
                    BegPixIndex = (int)(I2 - BegPixRow) * (int)BlockCols + (int)(I1 - BegPixCol);

                    for (int i = 0; i < BlockLeds; i++)
                    {
                        index = visitIndex[i];
                        // A value of 0 in any other slot means no record mapped to it.
                        if (index == 0)
                        {

                            // Converts the slot back to absolute coordinates. Slot 4 with
                            // BlockCols 3 gives offset y 1, x 1, and adding the begin (col 2, row
                            // 1) yields Point(3, 2), with X as column and Y as row.
                            y = i / (int)BlockCols;
                            x = i % (int)BlockCols;

                            y = y + (int)BegPixRow;
                            x = x + (int)BegPixCol;

                            if (i != BegPixIndex)
                            {
                                EmptyPixList.Add(new Point(x,y));
                                // -1 marks the slot as a hole so the copy loop skips it. Its three
                                // RGBMeasures entries keep their default values.
                                visitIndex[i] = -1;
                            }
                                                            
                        }
                    }

                }


                #endregion

                int ijk = 0;
                int visAddr = 0;
                for (int i = 0; i < BlockLeds; i++)
                {
                    // ijk = i * 3 matches the layout WriteMesDBData reads from, with red at ijk,
                    // green at ijk+1 and blue at ijk+2.
                    ijk = i * 3;
                    visAddr = visitIndex[i];
                    if (visAddr == -1)
                        continue;


                    dbRecord = (DbDataRecord)bindSource.List[visAddr];

                    RGBMeasures[ijk].Lum = Convert.ToDouble(dbRecord.GetValue(lum_red));
                    RGBMeasures[ijk].Cx = Convert.ToDouble(dbRecord.GetValue(x_red));
                    RGBMeasures[ijk].Cy = Convert.ToDouble(dbRecord.GetValue(y_red));

                    RGBMeasures[ijk + 1].Lum = Convert.ToDouble(dbRecord.GetValue(lum_gre));
                    RGBMeasures[ijk + 1].Cx = Convert.ToDouble(dbRecord.GetValue(x_gre));
                    RGBMeasures[ijk + 1].Cy = Convert.ToDouble(dbRecord.GetValue(y_gre));

                    RGBMeasures[ijk + 2].Lum = Convert.ToDouble(dbRecord.GetValue(lum_blu));
                    RGBMeasures[ijk + 2].Cx = Convert.ToDouble(dbRecord.GetValue(x_blu));
                    RGBMeasures[ijk + 2].Cy = Convert.ToDouble(dbRecord.GetValue(y_blu));

                }



                // At this point res is either DB_DATALACK or the DB_SUCCESS left by
                // GetCabinetInfo. A shortage is therefore kept, and the caller should check
                // EmptyPixList with it.
                if (res != CabinetDBOperateResType.DB_DATALACK)
                {
                    res = CabinetDBOperateResType.DB_SUCCESS;
                }

               }
               catch (Exception)
                {

                    // After an exception RGBMeasures may already be allocated and partly filled,
                    // so callers should rely on the returned code rather than on its contents.
                    return CabinetDBOperateResType.DB_OTHERS;
                }
               finally
                {
                    // finally runs on every exit from the try, including the early returns, so the
                    // reader is closed in all cases.
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader.Dispose();
                    }
                    oleCmd.Dispose();
                }


               return res;
              
        }

        #endregion

        #region 公开函数

        #region 软件参数

        /// <summary>
        /// Replaces the stored blob for one configuration name with FileBuffer by deleting any rows
        /// under that name and inserting one new row. A null name deletes rows whose name is an
        /// empty string.
        /// </summary>
        public CabinetDBOperateResType WriteCabinetSoftParasCfg(string CfgFileNameWithoutExteion, byte[] FileBuffer)
        {
            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;
 
            OleDbDataAdapter oleDataAdapter = new OleDbDataAdapter();
            OleDbCommand oleCmd = new OleDbCommand();
            oleCmd.Connection = _dbconn;
            DataSet d_set = new DataSet();
            // This builder is bound to the adapter when it is created. Its commands are built from
            // the SelectCommand assigned at 350.
            OleDbCommandBuilder oleCmdBulder = new OleDbCommandBuilder(oleDataAdapter);
            try
            {
                //-----------(1)删除已有的记录 ------------
                oleCmd.CommandText = "delete from CfgFiles where CfgFileNameWithoutExteion = ?";
                oleCmd.Parameters.AddWithValue("@CfgFileNameWithoutExteion", CfgFileNameWithoutExteion ?? string.Empty);
                oleCmd.ExecuteNonQuery();
                oleCmd.Parameters.Clear();

                //-----------(2)更新数据集------------
                //准备配制
                oleCmd.CommandText = @"select * from CfgFiles";
                oleDataAdapter.SelectCommand = oleCmd;
                oleDataAdapter.Fill(d_set);
                oleCmdBulder.DataAdapter = oleDataAdapter;
                oleDataAdapter.UpdateCommand = oleCmdBulder.GetUpdateCommand();
                //操作
                DataRow dr = d_set.Tables[0].NewRow();
                dr["CfgFileNameWithoutExteion"] = CfgFileNameWithoutExteion;
                dr["CfgFile"] = FileBuffer;

                d_set.Tables[0].Rows.Add(dr);
                oleDataAdapter.Update(d_set);

                dr = null;

            }
            catch (Exception)
            {

                // If the insert fails, the delete at 344 has already executed and the old row for
                // this name is gone.
                return CabinetDBOperateResType.DB_OTHERS;
            }
            finally
            {
                oleDataAdapter.Dispose();
                d_set.Dispose();
                oleCmdBulder.Dispose();
                oleCmd.Dispose();
            }



            return CabinetDBOperateResType.DB_SUCCESS;
        }


        /// <summary>
        /// Loads the blob stored under one configuration name. FileBuffer stays null on every
        /// non-success return.
        /// </summary>
        public CabinetDBOperateResType ReadCabinetSoftParasCfg(string CfgFileNameWithoutExteion, out byte[] FileBuffer)
        {

            FileBuffer = null;

            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;

            OleDbDataAdapter oleDataAdapter = new OleDbDataAdapter();
            OleDbCommand oleCmd = new OleDbCommand();
            oleCmd.Connection = _dbconn;

            DataSet d_set = new DataSet();
            try
            {
                oleCmd.CommandText = "select * from CfgFiles where CfgFileNameWithoutExteion = ?";
                oleCmd.Parameters.AddWithValue("@CfgFileNameWithoutExteion", CfgFileNameWithoutExteion ?? string.Empty);

                oleDataAdapter.SelectCommand = oleCmd;
                oleDataAdapter.Fill(d_set);
                // No row for the name gives DB_NOFOUND_SPECIFIEDDATA. If several rows share the
                // name, the first one returned is used.
                if (d_set.Tables[0].Rows.Count == 0)
                {
                    return CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
                }


                CfgFileNameWithoutExteion = d_set.Tables[0].Rows[0]["CfgFileNameWithoutExteion"].ToString();

                // The as cast yields null for a DBNull or non-byte[] value, and the method still
                // returns DB_SUCCESS, so callers must check FileBuffer for null.
                FileBuffer = d_set.Tables[0].Rows[0]["CfgFile"] as byte[];

            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            finally
            {
                oleDataAdapter.Dispose();
                d_set.Dispose();
                oleCmd.Dispose();
            }  

            return CabinetDBOperateResType.DB_SUCCESS;

        }




        #endregion

        #region 边角预校正值

        /// <summary>
        /// Rewrites the whole ScreenPreCorrectEdge table as exactly three rows, red, green and
        /// blue, each carrying the same IsPreCorrected flag.
        /// </summary>
        public CabinetDBOperateResType WritePreCorrectEdge(bool IsPreCorrected, EdgeCoeValue RLed, EdgeCoeValue GLed, EdgeCoeValue BLed)
        {
            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;

            OleDbDataAdapter oleDataAdapter = new OleDbDataAdapter();
            OleDbCommand oleCmd = new OleDbCommand();
            oleCmd.Connection = _dbconn;
            DataSet d_set = new DataSet();
            OleDbCommandBuilder oleCmdBulder = new OleDbCommandBuilder();
            try
            {
                #region (1)删除已有的记录

                //删除已有的记录
                oleCmd.CommandText = "delete from ScreenPreCorrectEdge";
                // With no WHERE clause, every row is deleted, including rows for colors beyond the
                // three written here.
                oleCmd.ExecuteNonQuery();

                #endregion

                #region (2)更新数据集

                //准备配制
                oleCmd.CommandText = @"select * from ScreenPreCorrectEdge";
                oleDataAdapter.SelectCommand = oleCmd;
                oleDataAdapter.Fill(d_set);
                oleCmdBulder.DataAdapter = oleDataAdapter;
                oleDataAdapter.UpdateCommand = oleCmdBulder.GetUpdateCommand();


                //操作

                #region 新增记录 -- 红


                DataRow dr = d_set.Tables[0].NewRow();
                // IsPreCorrected is stored as the text "True" or "False", and LedColor as the enum
                // name. ReadPreCorrectEdge selects on the literals 'Red', 'Green' and 'Blue', so
                // these enum names and those literals must stay in step.
                dr["IsPreCorrected"] = IsPreCorrected.ToString();
                dr["LedColor"] = LedColorType.Red.ToString();
                dr["CoeTop"] = RLed.CoeTop1;
                dr["CoeBottom"] = RLed.CoeBottom1;
                dr["CoeLeft"] = RLed.CoeLeft1;
                dr["CoeRight"] = RLed.CoeRight1;

                d_set.Tables[0].Rows.Add(dr);

                // Update after each color inserts only the row just added, because earlier rows
                // are Unchanged after their own Update. If a later Update throws, the colors
                // already inserted stay in the table.
                oleDataAdapter.Update(d_set);

                #endregion

                #region 新增记录 -- 绿


                dr = d_set.Tables[0].NewRow();
                dr["IsPreCorrected"] = IsPreCorrected.ToString();
                dr["LedColor"] = LedColorType.Green.ToString();
                dr["CoeTop"] = GLed.CoeTop1;
                dr["CoeBottom"] = GLed.CoeBottom1;
                dr["CoeLeft"] = GLed.CoeLeft1;
                dr["CoeRight"] = GLed.CoeRight1;

                d_set.Tables[0].Rows.Add(dr);

                oleDataAdapter.Update(d_set);

                #endregion

                #region 新增记录 -- 蓝


                dr = d_set.Tables[0].NewRow();
                dr["IsPreCorrected"] = IsPreCorrected.ToString();
                dr["LedColor"] = LedColorType.Blue.ToString();
                dr["CoeTop"] = BLed.CoeTop1;
                dr["CoeBottom"] = BLed.CoeBottom1;
                dr["CoeLeft"] = BLed.CoeLeft1;
                dr["CoeRight"] = BLed.CoeRight1;

                d_set.Tables[0].Rows.Add(dr);

                oleDataAdapter.Update(d_set);

                #endregion


                //释放资源
                dr = null;
                #endregion



            }
            catch (Exception)
            {
                // This also covers failures after the delete, which leave the table empty or
                // holding only the colors inserted so far.
                return CabinetDBOperateResType.DB_OTHERS;
            }
            finally
            {
                oleDataAdapter.Dispose();
                d_set.Dispose();
                oleCmd.Dispose();
                oleCmdBulder.Dispose();
            }            

            return CabinetDBOperateResType.DB_SUCCESS;
        }

        /// <summary>
        /// Replaces the row of one color only. Rows for the other colors are left as they are.
        /// </summary>
        public CabinetDBOperateResType WritePreCorrectEdge(bool IsPreCorrected, LedColorType LedColor, EdgeCoeValue Edge)
        {
            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;

            OleDbDataAdapter oleDataAdapter = new OleDbDataAdapter();
            OleDbCommand oleCmd = new OleDbCommand();
            oleCmd.Connection = _dbconn;
            DataSet d_set = new DataSet();
            OleDbCommandBuilder oleCmdBulder = new OleDbCommandBuilder();
            try
            {
                //-----------(1)删除已有的记录------------
                oleCmd.CommandText = "delete from ScreenPreCorrectEdge where LedColor = '" + LedColor.ToString () + "'";
                oleCmd.ExecuteNonQuery();

                //-----------(2)更新数据集------------
                //准备配制
                oleCmd.CommandText = @"select * from ScreenPreCorrectEdge";
                oleDataAdapter.SelectCommand = oleCmd;
                oleDataAdapter.Fill(d_set);
                oleCmdBulder.DataAdapter = oleDataAdapter;
                oleDataAdapter.UpdateCommand = oleCmdBulder.GetUpdateCommand();

                //操作
                DataRow dr = d_set.Tables[0].NewRow();
                dr["IsPreCorrected"] = IsPreCorrected.ToString();
                dr["LedColor"] = LedColor.ToString();
                dr["CoeTop"] = Edge.CoeTop1;
                dr["CoeBottom"] = Edge.CoeBottom1;
                dr["CoeLeft"] = Edge.CoeLeft1;
                dr["CoeRight"] = Edge.CoeRight1;

                d_set.Tables[0].Rows.Add(dr);

                oleDataAdapter.Update(d_set);


                dr = null;             

           }catch(OleDbException res)
           {
             // An OleDbException carrying this particular ErrorCode is reported as
             // DB_NOMAJORRECORD, and any other OleDbException as DB_OTHERS. This catch must stay
             // ahead of the general Exception catch to be reached.
             if(res.ErrorCode == -2147467259)
             {
                 return CabinetDBOperateResType.DB_NOMAJORRECORD;
             }
             else
             {
                 return CabinetDBOperateResType.DB_OTHERS;
             }
           }
           catch(Exception)
           {
              return CabinetDBOperateResType.DB_OTHERS;
           }
            finally
            {
                oleDataAdapter.Dispose();
                d_set.Dispose();
                oleCmd.Dispose();
                oleCmdBulder.Dispose();
            }            

            return CabinetDBOperateResType.DB_SUCCESS;
        }

        public CabinetDBOperateResType ReadPreCorrectEdge(out Dictionary<LedColorType, EdgeCoeValue> EdgeCoeValues)
        {
            // The dictionary is created before any check, so callers always receive a non-null
            // dictionary, empty when there is no connection or no data.
            EdgeCoeValues = new Dictionary<LedColorType, EdgeCoeValue>();
                  
            CabinetDBOperateResType res = CabinetDBOperateResType.DB_OTHERS;
            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;

            OleDbDataAdapter oleDataAdapter = new OleDbDataAdapter();
            OleDbCommand oleCmd = new OleDbCommand();
            oleCmd.Connection = _dbconn;
            DataSet d_set = new DataSet();
            try
            {                
                    oleCmd.CommandText = "select * from ScreenPreCorrectEdge";                
                    oleDataAdapter.SelectCommand = oleCmd;
                    oleDataAdapter.Fill(d_set);
                    int rec_nums = d_set.Tables[0].Rows.Count;
                    // An empty table gives DB_NOFOUND_SPECIFIEDDATA.
                    if (rec_nums == 0)
                    {                        
                        return CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
                    }
                    // Any row count other than 3, such as 2 or 4, marks the result DB_DATALACK,
                    // but every color that is present is still read.
                    if (rec_nums != 3)
                    {
                        res = CabinetDBOperateResType.DB_DATALACK;
                    }

                    EdgeCoeValue edgeValue = new EdgeCoeValue();

                    #region 赤

                    // Fill appends to the existing Tables[0]. Without this Clear, Rows[0] would
                    // still be the first row of the previous select and not the red row.
                    d_set.Tables[0].Rows.Clear();
                    oleCmd.CommandText = "select * from ScreenPreCorrectEdge where LedColor = 'Red'";
                    oleDataAdapter.SelectCommand = oleCmd;
                    oleDataAdapter.Fill(d_set);
                    if (d_set.Tables[0].Rows.Count != 0)
                    {
                        edgeValue.CoeTop1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["CoeTop"].ToString());
                        edgeValue.CoeBottom1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["CoeBottom"].ToString());
                        edgeValue.CoeLeft1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["CoeLeft"].ToString());
                        edgeValue.CoeRight1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["CoeRight"].ToString());

                        // A color with no row is simply left out of the dictionary. Where a color
                        // has several rows, the first one is used.
                        EdgeCoeValues.Add(LedColorType.Red, edgeValue);
                    }
                    #endregion

                    #region 绿

                    d_set.Tables[0].Rows.Clear();
                    oleCmd.CommandText = "select * from ScreenPreCorrectEdge where LedColor = 'Green'";
                    oleDataAdapter.SelectCommand = oleCmd;
                    oleDataAdapter.Fill(d_set);
                    if (d_set.Tables[0].Rows.Count != 0)
                    {
                        edgeValue.CoeTop1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["CoeTop"].ToString());
                        edgeValue.CoeBottom1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["CoeBottom"].ToString());
                        edgeValue.CoeLeft1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["CoeLeft"].ToString());
                        edgeValue.CoeRight1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["CoeRight"].ToString());

                        EdgeCoeValues.Add(LedColorType.Green, edgeValue);
                    }

                    #endregion

                    #region 蓝

                    d_set.Tables[0].Rows.Clear();
                    oleCmd.CommandText = "select * from ScreenPreCorrectEdge where LedColor = 'Blue'";
                    oleDataAdapter.SelectCommand = oleCmd;
                    oleDataAdapter.Fill(d_set);

                    if (d_set.Tables[0].Rows.Count != 0)
                    {
                        edgeValue.CoeTop1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["CoeTop"].ToString());
                        edgeValue.CoeBottom1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["CoeBottom"].ToString());
                        edgeValue.CoeLeft1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["CoeLeft"].ToString());
                        edgeValue.CoeRight1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["CoeRight"].ToString());

                        EdgeCoeValues.Add(LedColorType.Blue, edgeValue);
                    }
                    #endregion                                   

                }
                catch (Exception)
                {                
                    return CabinetDBOperateResType.DB_OTHERS;
                }               
                finally
                {
                    oleDataAdapter.Dispose();
                    d_set.Dispose();
                    oleCmd.Dispose();
                }


                // A shortage flagged at 633 survives to the return. Otherwise the result becomes
                // DB_SUCCESS.
                if (res != CabinetDBOperateResType.DB_DATALACK)
                {
                    res = CabinetDBOperateResType.DB_SUCCESS;
                }

                return res;

        }
        #endregion

        #region GlobleMeasRevise

        /// <summary>
        /// Stores one row of red, green and blue revise values for a cabinet of CabPixCols by
        /// CabPixRows pixels. Any existing row for that same size is replaced, and rows for other
        /// sizes are kept.
        /// </summary>
        public CabinetDBOperateResType WriteGlobleReviseValue(long CabPixCols, long CabPixRows,
            MeasReviseValue RLed, MeasReviseValue GLed, MeasReviseValue BLed)
        {
            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;

            OleDbDataAdapter oleDataAdapter = new OleDbDataAdapter();
            OleDbCommand oleCmd = new OleDbCommand();
            oleCmd.Connection = _dbconn;
            DataSet d_set = new DataSet();
            OleDbCommandBuilder oleCmdBulder = new OleDbCommandBuilder();
            try
            {
                //-----------(1)删除已有的记录------------
              
                oleCmd.CommandText = "delete from GlobleMeasRevise where PixCols = " 
                    + CabPixCols + "and PixRows = " + CabPixRows;
                oleCmd.ExecuteNonQuery();

                //-----------(2)更新数据集------------
                //准备配制
                oleCmd.CommandText = @"select * from GlobleMeasRevise";
                oleDataAdapter.SelectCommand = oleCmd;
                oleDataAdapter.Fill(d_set);
                oleCmdBulder.DataAdapter = oleDataAdapter;
                oleDataAdapter.UpdateCommand = oleCmdBulder.GetUpdateCommand();

                //操作
                DataRow dr = d_set.Tables[0].NewRow();
                // The size is stored with the values so they can be looked up again by cabinet
                // dimensions.
                dr["PixCols"] = CabPixCols;
                dr["PixRows"] = CabPixRows;
                dr["RHx1"] = RLed.Hx1;
                dr["RHx2"] = RLed.Hx2;
                dr["RHx3"] = RLed.Hx3;
                dr["RVx1"] = RLed.Vx1;
                dr["RVx2"] = RLed.Vx2;
                dr["RVx3"] = RLed.Vx3;
                dr["RVx3"] = RLed.Vx3;               
                dr["RWeight"] = RLed.Weight;

                dr["GHx1"] = GLed.Hx1;
                dr["GHx2"] = GLed.Hx2;
                dr["GHx3"] = GLed.Hx3;
                dr["GVx1"] = GLed.Vx1;
                dr["GVx2"] = GLed.Vx2;
                dr["GVx3"] = GLed.Vx3;
                dr["GVx3"] = GLed.Vx3;
                dr["GWeight"] = GLed.Weight;

                dr["BHx1"] = BLed.Hx1;
                dr["BHx2"] = BLed.Hx2;
                dr["BHx3"] = BLed.Hx3;
                dr["BVx1"] = BLed.Vx1;
                dr["BVx2"] = BLed.Vx2;
                dr["BVx3"] = BLed.Vx3;
                dr["BVx3"] = BLed.Vx3;
                dr["BWeight"] = BLed.Weight;

                
                d_set.Tables[0].Rows.Add(dr);
                // Only the new row is Added, so Update issues a single INSERT.
                oleDataAdapter.Update(d_set);


                dr = null;                
            }
            catch (Exception)
            {
                // A failure at this point comes after the delete at 733, so the previous row for
                // this size may already be gone.
                return CabinetDBOperateResType.DB_OTHERS;
            }
            finally
            {
                oleDataAdapter.Dispose();
                d_set.Dispose();
                oleCmd.Dispose();
                oleCmdBulder.Dispose();
            }

           
                return CabinetDBOperateResType.DB_SUCCESS;
        }

        /// <summary>
        /// Reads the revise values stored for one cabinet size.
        /// </summary>
        public CabinetDBOperateResType ReadGlobleReviseValue(long CabPixCols, long CabPixRows, 
            out MeasReviseValue RLed, out MeasReviseValue GLed, out MeasReviseValue BLed)
        {
            // All three outputs start at zero, so a missing connection, a size with no data or an
            // early failure leaves zero values rather than unassigned ones.
            RLed = new MeasReviseValue(0d, 0d, 0d, 0d, 0d, 0d, 0);
            GLed = new MeasReviseValue(0d, 0d, 0d, 0d, 0d, 0d, 0);
            BLed = new MeasReviseValue(0d, 0d, 0d, 0d, 0d, 0d, 0);

            if (_dbconn == null)
                return CabinetDBOperateResType.DB_NOCONNECTION;

            OleDbDataAdapter oleDataAdapter = new OleDbDataAdapter();
            OleDbCommand oleCmd = new OleDbCommand();
            oleCmd.Connection = _dbconn;
            DataSet d_set = new DataSet();
            try
            {
                // The same size filter as the write. Only the first matching row is read.
                oleCmd.CommandText = "select * from GlobleMeasRevise where PixCols = "
                    + CabPixCols + "and PixRows = " + CabPixRows;    
                oleDataAdapter.SelectCommand = oleCmd;
                oleDataAdapter.Fill(d_set);
                int recordCount = d_set.Tables[0].Rows.Count;
                if (recordCount == 0)
                {                    
                    return CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
                }

                RLed.Hx1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["RHx1"].ToString());
                RLed.Hx2 = Convert.ToDouble(d_set.Tables[0].Rows[0]["RHx2"].ToString());
                RLed.Hx3 = Convert.ToDouble(d_set.Tables[0].Rows[0]["RHx3"].ToString());
                RLed.Vx1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["RVx1"].ToString());
                RLed.Vx2 = Convert.ToDouble(d_set.Tables[0].Rows[0]["RVx2"].ToString());
                RLed.Vx3 = Convert.ToDouble(d_set.Tables[0].Rows[0]["RVx3"].ToString());
                // Weight is parsed with Convert.ToInt32 from the column's text. Text that is not
                // an integer throws, and the method returns DB_OTHERS with any fields already read
                // left in the out values.
                RLed.Weight = Convert.ToInt32(d_set.Tables[0].Rows[0]["RWeight"].ToString());
                                         
                GLed.Hx1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["GHx1"].ToString());
                GLed.Hx2 = Convert.ToDouble(d_set.Tables[0].Rows[0]["GHx2"].ToString());
                GLed.Hx3 = Convert.ToDouble(d_set.Tables[0].Rows[0]["GHx3"].ToString());
                GLed.Vx1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["GVx1"].ToString());
                GLed.Vx2 = Convert.ToDouble(d_set.Tables[0].Rows[0]["GVx2"].ToString());
                GLed.Vx3 = Convert.ToDouble(d_set.Tables[0].Rows[0]["GVx3"].ToString());
                GLed.Weight = Convert.ToInt32(d_set.Tables[0].Rows[0]["GWeight"].ToString());

                BLed.Hx1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["BHx1"].ToString());
                BLed.Hx2 = Convert.ToDouble(d_set.Tables[0].Rows[0]["BHx2"].ToString());
                BLed.Hx3 = Convert.ToDouble(d_set.Tables[0].Rows[0]["BHx3"].ToString());
                BLed.Vx1 = Convert.ToDouble(d_set.Tables[0].Rows[0]["BVx1"].ToString());
                BLed.Vx2 = Convert.ToDouble(d_set.Tables[0].Rows[0]["BVx2"].ToString());
                BLed.Vx3 = Convert.ToDouble(d_set.Tables[0].Rows[0]["BVx3"].ToString());
                BLed.Weight = Convert.ToInt32(d_set.Tables[0].Rows[0]["BWeight"].ToString());
                   

            }
            catch (Exception)
            {
                // Any exception, including a missing column or a DBNull that fails to parse, ends
                // here as DB_OTHERS.
                return CabinetDBOperateResType.DB_OTHERS;
            }
            finally
            {
                oleDataAdapter.Dispose();
                d_set.Dispose();
                oleCmd.Dispose();
            }

            return CabinetDBOperateResType.DB_SUCCESS;
            
        }

        #endregion

        #endregion

    }
}
