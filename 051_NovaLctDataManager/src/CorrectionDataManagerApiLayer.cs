/*
 * Reads LED cabinet correction data from SQLite and Access databases through DbHelperFactory:
 * screen info, the list of cabinets marked as corrected, per-cabinet catalog rows, red/green/blue
 * measurement values, and per-pixel sets of nine coefficients. ReadCabinetCoefficients_sqlLite
 * checks the requested region against the cabinet size from GetCabinetInfo_sqlLite. It then puts
 * the queried rows back into row-major region order, reads the config table to choose the
 * decryption scheme, and passes each pixel through DeEncryptionCoefByOffset, DeEncryptionCoef and
 * DeEncryption8B10B before narrowing the result to ushort. LoadDatabase_CabinetAccess and
 * LoadDatabase_CabinetSqlLite read ScreenInfo, then use GetAllCabinet* and ReadCabMeasValues* to
 * test whether the first corrected cabinet has measurement rows. Every method is static and shares
 * no state: each call builds its own connection string, opens its own reader and reports the
 * outcome as a status enum.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using MatrixEx;
using Nova.Database;
using Nova.Lct.Framework.Common;
using Lx.CSharp.Common.Database;
using Nova.Correct.Application;
using DbType = Lx.CSharp.Common.Other.Enum.DbType;
using CorrectModeType = Nova.Database.CorrectModeType;

namespace Nova.Lct.DataManager
{
    /// <summary>
    /// Holds only static methods, so the SQLite and Access variants can be called independently and
    /// in any order; none depends on a previous call.
    /// </summary>
    public class CorrectionDataManagerApiLayer
    {
        #region static routines

        /// <summary>
        /// 获取箱体中已经完成矫正的箱体存放到List<string>集合中
        /// 箱体名称
        /// </summary>
        public static List<string> GetCorrectedCabNameList_sqlLite(string filePath, string dataBasePassWord)
        {
            // Declared outside the try so that the finally block can close it on the early-return
            // path as well as after an exception.
            System.Data.Common.DbDataReader drBase = null;
            try
            {
                // IsCorrectCompleted is compared with the text 'true', so only rows that store
                // exactly that string are listed.
                string cmdText = "select CabinetName from CabinetCatalog where IsCorrectCompleted = 'true'";

                // The path and password are placed into the SQLite connection string exactly as
                // given; the same format is used by every SQLite method here.
                string Sqlconnstring = string.Format("Data Source = {0};Version = 3;Password = {1}", filePath, dataBasePassWord);

                drBase = DbHelperFactory.GetDb(DbType.SqlLite).ExecuteReader(Sqlconnstring, CommandType.Text, cmdText);//命令类型文本字符串
                
                // Returns null rather than an empty list when no cabinet is complete, and the
                // catch below also returns null, so a caller cannot tell "none" from "error".
                if (!drBase.HasRows)
                {
                    return null;
                }
                // Setting a forward-only reader as the BindingSource data source reads it through
                // once into bs.List. The loop then indexes those items as DbDataRecord instead of
                // calling Read on the reader again.
                BindingSource bs = new BindingSource();
                bs.DataSource = drBase;//将oledbreader数据绑定到bindingsource 中
                int drbaseCount = bs.List.Count;
                List<string> businessCabinetNameArray = new List<string>();

                for (int i = 0; i < drbaseCount; i++)//测试实体箱数量
                {
                    System.Data.Common.DbDataRecord rIndex = (System.Data.Common.DbDataRecord)bs.List[i];//DbDataRecord是从bindingsource中强制转换而来

                    // Names are added exactly as stored, without trimming, in the order the query
                    // returned them.
                    businessCabinetNameArray.Add(rIndex.GetValue(rIndex.GetOrdinal("CabinetName")).ToString());////Gets the value of the specified column as a Type.

                }

                if (drBase != null)
                {
                    drBase.Close();
                    drBase.Dispose();
                }

                return businessCabinetNameArray;
            }
            catch (Exception ex)
            {
                // The full exception text goes to the log and the caller gets null.
                Nova.Lct.Framework.Common.Log.Log.LogError(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:CabinetSqliteHandler--GetCorrectedCabNameList--ERROR!!" + ex.ToString());
                return null;
            }
            finally
            {
                if (drBase != null)
                {
                    drBase.Close();
                    drBase.Dispose();
                }
            }
        }

        /// <summary>
        /// 获取箱体信息:矫正箱体逐点矫正校正系数箱体是否矫正完成
        /// 箱体矫正进度
        /// 箱体像素列数
        /// 箱体像素行数
        /// 箱体矫正时间
        /// 箱体矫正软件
        /// </summary>     
        public static CabinetDBOperateResType GetCabinetInfo_sqlLite(string filePath, string dataBasePassWord, string CabinetName, out bool bCoefCompleted, out double CoefFinishedRatio, out long PixCols, out long PixRows, out DateTime CorrectTime, out string SoftwareVer)
        {
            // Every out value gets a default before any check, so all return paths leave them
            // assigned. PixCols and PixRows of -1 mean the row was not read.
            bCoefCompleted = false;
            CoefFinishedRatio = 0.0;
            PixCols = -1;
            PixRows = -1;
            CorrectTime = System.DateTime.Now;
            SoftwareVer = "";

            // A blank or whitespace-only name is rejected before the database is opened. Trim runs
            // outside the try, so a null name throws to the caller instead of returning Fail.
            if (CabinetName.Trim() == string.Empty)
                return CabinetDBOperateResType.ParamError;

            System.Data.Common.DbDataReader DrBase = null;
            try
            {

                // Doubling single quotes keeps a name such as O'Neil inside the SQL string
                // literal.
                string cmdText = "select * from CabinetCatalog where CabinetName = '" + CabinetName.Replace("'", "''") + "'";
                string Sqlconnstring = string.Format("Data Source = {0};Version = 3;Password = {1}", filePath, dataBasePassWord);

                DrBase = DbHelperFactory.GetDb(DbType.SqlLite).ExecuteReader(Sqlconnstring, CommandType.Text, cmdText);//命令类型文本字符串

                // If several catalog rows share the name, the last one's values win. If none
                // match, the defaults stay and the method still returns Success.
                while (DrBase.Read())
                {                       
                    // Convert.ToBoolean accepts "true" or "false" in any letter case; any other
                    // text throws, and the method returns Fail.
                    bCoefCompleted = Convert.ToBoolean(DrBase["IsCorrectCompleted"].ToString());
                    CoefFinishedRatio = Convert.ToDouble(DrBase["CoefFinishedRatio"].ToString());
                    PixCols = Convert.ToInt64(DrBase["CabinetPixCols"].ToString());
                    PixRows = Convert.ToInt64(DrBase["CabinetPixRows"].ToString());
                    // The date is converted from the column object itself, not from its text,
                    // unlike the other fields.
                    CorrectTime = Convert.ToDateTime(DrBase["CorrectTime"]);
                    SoftwareVer = DrBase["SoftwareVer"].ToString();
                }
            }
            catch (Exception ex)
            {
                Nova.Lct.Framework.Common.Log.Log.LogError(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:CabinetSqliteHandler--GetCabinetInfo--ERROR!!" + ex.Message);
                return CabinetDBOperateResType.Fail;
            }
            finally
            {
                if (DrBase != null)
                {
                    DrBase.Close();
                    DrBase.Dispose();
                }
            }

            // Reached both when a row was read and when no row matched. Callers such as
            // ReadCabinetCoefficients_sqlLite detect the second case through PixCols and PixRows
            // still being -1.
            return CabinetDBOperateResType.Success;
        }
        /// <summary>
        /// 8B10b解密
        /// </summary>
        public static int DeEncryption8B10B(int data)
        {
            // Splits the input after its low nine bits, shifts each part right by one bit, and
            // joins them with the low part in bits 0-7. Example: data 1030 gives high 2 and low 6,
            // which become 1 and 3, so the result is 256 + 3 = 259.
            int highValue, lowValue, retValue;

            highValue = (data >> 9);
            lowValue = (data & 511);

            highValue >>= 1;
            lowValue >>= 1;

            retValue = (highValue << 8) + lowValue;

            return retValue;
        }
        /// <summary>
        /// 从config表中读取标志位
        /// </summary>
        public static CabinetDBOperateResType ReadConfig_sqlLite(string filePath, string dataBasePassWord, out Dictionary<string, string> dicConfig)
        {
            // The dictionary exists even if a later step throws. Nothing here catches exceptions,
            // so errors from GetDataTable or Add reach the caller, and Success is the only status
            // ever returned.
            dicConfig = new Dictionary<string, string>();
            string cmdText = "select * from config";

            string Sqlconnstring = string.Format("Data Source = {0};Version = 3;Password = {1}", filePath, dataBasePassWord);

            DataTable dTableConfig = DbHelperFactory.GetDb(DbType.SqlLite).GetDataTable(Sqlconnstring, cmdText);

            if (dTableConfig.Rows.Count > 0)
            {
                for (int i = 0; i < dTableConfig.Rows.Count; i++)
                {
                    // Keys come from ConfigName and values from ConfigValue. A repeated ConfigName
                    // makes Add throw, which stops the whole read.
                    dicConfig.Add(dTableConfig.Rows[i]["ConfigName"].ToString(), dTableConfig.Rows[i]["ConfigValue"].ToString());
                }
            }

            return CabinetDBOperateResType.Success;
        }

        /// <summary>
        /// 解密矫正系数
        /// </summary>
        public static int[] DeEncryptionCoef(int[] coefs, bool isNewEncryption)
        {
            // Needs at least nine values, taken row-major as a 3x3 matrix. Each value is XORed
            // with baseValue; C# combines int and uint operands as long.
            uint baseValue = 3099;
            Matrix m1 = new Matrix(3, 3);
            MatrixOperation mtxDec = new MatrixOperation();
            Matrix Rinv;

            m1[0, 0] = coefs[0] ^ baseValue;
            m1[0, 1] = coefs[1] ^ baseValue;
            m1[0, 2] = coefs[2] ^ baseValue;
            m1[1, 0] = coefs[3] ^ baseValue;
            m1[1, 1] = coefs[4] ^ baseValue;
            m1[1, 2] = coefs[5] ^ baseValue;
            m1[2, 0] = coefs[6] ^ baseValue;
            m1[2, 1] = coefs[7] ^ baseValue;
            m1[2, 2] = coefs[8] ^ baseValue;

            // Only the three diagonal entries are reduced by 1503; the off-diagonal entries keep
            // their XOR result.
            m1[0, 0] = m1[0, 0]-1503.0;
            m1[1, 1] = m1[1, 1]-1503.0;
            m1[2, 2] = m1[2, 2]-1503.0;

            //如果是新加密 进行8B10B解密
            if(isNewEncryption)
            {
                // In the new scheme each entry, after the diagonal step, is cut to int and then
                // recoded by DeEncryption8B10B.
                m1[0, 0] = DeEncryption8B10B((int)m1[0, 0]);
                m1[0, 1] = DeEncryption8B10B((int)m1[0, 1]);
                m1[0, 2] = DeEncryption8B10B((int)m1[0, 2]);
                m1[1, 0] = DeEncryption8B10B((int)m1[1, 0]);
                m1[1, 1] = DeEncryption8B10B((int)m1[1, 1]);
                m1[1, 2] = DeEncryption8B10B((int)m1[1, 2]);
                m1[2, 0] = DeEncryption8B10B((int)m1[2, 0]);
                m1[2, 1] = DeEncryption8B10B((int)m1[2, 1]);
                m1[2, 2] = DeEncryption8B10B((int)m1[2, 2]);
            }

            // MatrixOperation.GetTransportMartrix produces the final matrix. Its entries are cut
            // toward zero by the int casts below and flattened row-major, in the same order as the
            // input.
            Rinv = mtxDec.GetTransportMartrix(m1);

            m1.Dispose();
            int[] intCoefArray = new int[9] { (int)Rinv[0, 0], (int)Rinv[0, 1], (int)Rinv[0, 2], 
                                              (int)Rinv[1, 0], (int)Rinv[1, 1], (int)Rinv[1, 2], 
                                              (int)Rinv[2, 0], (int)Rinv[2, 1], (int)Rinv[2, 2] };
            Rinv.Dispose();
            return intCoefArray;
        }

        /// <summary>
        /// Decrypts the nine coefficients at coef[offset..offset+8] in place, but only when both
        /// the pixel's column and its row fall in the first eight of each sixteen. Example: (3,5)
        /// and (18,2) are decrypted, since 18 % 16 = 2; (10,5) keeps its stored values.
        /// </summary>
        public static void DeEncryptionCoefByOffset(int cols, int rows, int offset, int[] coef, bool isNewEncryption)
        {
            // The nine values are copied out because DeEncryptionCoef always reads its array from
            // index 0, while this pixel starts at offset.
            int[] temp = new int[9];   // 一个点的矫正系数

            if ((cols % 16 < 8) && ((rows % 16) < 8))
            {
                /////////////////////////////////////////////////////////
                temp[0] = coef[offset];
                temp[1] = coef[offset + 1];
                temp[2] = coef[offset + 2];
                temp[3] = coef[offset + 3];
                temp[4] = coef[offset + 4];
                temp[5] = coef[offset + 5];
                temp[6] = coef[offset + 6];
                temp[7] = coef[offset + 7];
                temp[8] = coef[offset + 8];
                int[] newTemp;
                newTemp = DeEncryptionCoef(temp, isNewEncryption);
                coef[offset] = newTemp[0];
                coef[offset + 1] = newTemp[1];
                coef[offset + 2] = newTemp[2];
                coef[offset + 3] = newTemp[3];
                coef[offset + 4] = newTemp[4];
                coef[offset + 5] = newTemp[5];
                coef[offset + 6] = newTemp[6];
                coef[offset + 7] = newTemp[7];
                coef[offset + 8] = newTemp[8];
                ////////////////////////////////////////////////////////////
            }
        }

        /// <summary>
        /// 从数据库中读取箱体矫正系数,并根據传进来的信息重新计算
        /// </summary>
        /// <param name="filePath">数据库路径</param>
        /// <param name="dataBasePassWord">数据库密码</param>
        /// <param name="cabinetName">箱体名称</param>
        /// <param name="startX">箱体要读取矫正系数的起始列数</param>
        /// <param name="startY">箱体要读取矫正系数的起始行数</param>
        /// <param name="width">箱体要读取矫正系数的宽度</param>
        /// <param name="height">箱体要读取矫正系数的高度</param>
        /// <param name="coefArray">读取到的箱体的矫正系数的数组</param>
        /// <param name="emptyList">读取到的数据库中缺少矫正系数的点</param>
        /// <returns>是否成功读取</returns>
        public static CabinetDBOperateResType ReadCabinetCoefficients_sqlLite(string filePath, string dataBasePassWord, string cabinetName, long startX, long startY, long width, long height, out ushort[] coefArray, out List<Point> emptyList)
        {
            // Reads the main coefficient table; the other overload accepts any table with the same
            // columns.
            return ReadCabinetCoefficients_sqlLite("Coefficients", filePath, dataBasePassWord, cabinetName, startX, startY, width, height, out coefArray, out emptyList);
        }

        /// <summary>
        /// 同上，从指定的系数表读取（Coefficients 或低亮系数表 CoefficientsLowLum，两表列相同）
        /// </summary>
        public static CabinetDBOperateResType ReadCabinetCoefficients_sqlLite(string coefTableName, string filePath, string dataBasePassWord, string cabinetName, long startX, long startY, long width, long height, out ushort[] coefArray, out List<Point> emptyList)
        {
            // coefArray stays null on every return before the copy at the end. emptyList is empty
            // unless rows turn out to be missing.
            coefArray = null;
            emptyList = new List<Point>();

            CabinetDBOperateResType resType = CabinetDBOperateResType.Fail;

            // startX > startX + width - 1 holds exactly when width is below 1, so a zero or
            // negative width or height returns ParamError. A blank name does too.
            if (startX > startX + width - 1
                || startY > startY + height - 1
                || cabinetName.Trim() == string.Empty)
                return CabinetDBOperateResType.ParamError;


            bool bCoefCompleted = false;
            double CoefFinishedRatio = 0.0;
            long PixCols = -1;
            long PixRows = -1;
            DateTime CorrectTime = System.DateTime.Now;
            string SoftwareVer = "";

            // The catalog row supplies the cabinet size; Fail or ParamError from that lookup is
            // returned unchanged.
            resType = GetCabinetInfo_sqlLite(filePath, dataBasePassWord, cabinetName, out bCoefCompleted, out CoefFinishedRatio, out PixCols, out PixRows, out CorrectTime, out SoftwareVer);

            if (resType != CabinetDBOperateResType.Success)
                return resType;

            // The region's last column and row must lie inside the cabinet. Example: PixCols 64,
            // startX 60, width 5 gives 64 > 63, so ParamError. If no catalog row matched, PixCols
            // is -1 and every valid region fails here.
            if (resType == CabinetDBOperateResType.Success && (startX + width - 1 > PixCols - 1
                                                            || startY + height - 1 > PixRows - 1))
                return CabinetDBOperateResType.ParamError;


            System.Data.Common.DbDataReader DrBase = null;
            try
            {
                // rows and cols equal height and width again. arrayLen is the pixel count, and
                // theCoefs holds nine ints per pixel in row-major region order: a 4-by-3 region
                // gives 12 pixels and 108 ints.
                long endY = startY + height - 1;
                long startY2 = startY;
                long endX = startX + width - 1;
                long startX2 = startX;
                int[] theCoefs = null;

                long rows = endY - startY2 + 1;
                long cols = endX - startX2 + 1;
                long arrayLen = rows * cols;
                theCoefs = new int[arrayLen * 9];

                // Both ends of the range are inclusive and match the region. coefTableName is
                // inserted unquoted, so it must be a plain table name such as Coefficients or
                // CoefficientsLowLum.
                string cmdText1 = "select * from " + coefTableName + " where  PixelRow >=" + startY2.ToString()
                                  + " and  PixelRow <=" + endY.ToString()
                                  + " and PixelCol >=" + startX2.ToString()
                                  + " and PixelCol <= " + endX.ToString()
                                  + " and CabinetName = '" + cabinetName.Replace("'", "''") + "'";

                string Sqlconnstring = string.Format("Data Source = {0};Version = 3;Password = {1}", filePath, dataBasePassWord);

                DrBase = DbHelperFactory.GetDb(DbType.SqlLite).ExecuteReader(Sqlconnstring, CommandType.Text, cmdText1);

                // A cabinet with no coefficient rows in the region ends with RecordNotExist before
                // any decoding.
                if (!DrBase.HasRows)
                    return CabinetDBOperateResType.RecordNotExist;

                BindingSource bs = new BindingSource();
                bs.DataSource = DrBase;
                int drbaseCount = bs.List.Count;

                if (drbaseCount == 0)
                    return CabinetDBOperateResType.RecordNotExist;

                // Column ordinals are looked up once from the first record and reused for all
                // records. The nine slots take, in order, columns x1, x5, x9, x2, x6, x10, x4, x7
                // and x11.
                System.Data.Common.DbDataRecord rIndex = (System.Data.Common.DbDataRecord)bs.List[0];
                int indexPixelCol = rIndex.GetOrdinal("PixelCol");
                int indexPixelRow = rIndex.GetOrdinal("PixelRow");
                int indexR0a0 = rIndex.GetOrdinal("x1");
                int indexR0a4 = rIndex.GetOrdinal("x5");
                int indexR0a8 = rIndex.GetOrdinal("x9");
                int indexR4a0 = rIndex.GetOrdinal("x2");
                int indexR4a4 = rIndex.GetOrdinal("x6");
                int indexR4a8 = rIndex.GetOrdinal("x10");
                int indexR8a0 = rIndex.GetOrdinal("x4");
                int indexR8a4 = rIndex.GetOrdinal("x7");
                int indexR8a8 = rIndex.GetOrdinal("x11");

                // Too few rows does not stop the read. The missing positions are found below and
                // reported through emptyList, and the ExistEmptyValue status survives to the end.
                if (drbaseCount < arrayLen)
                { // 出现缺少数据,继续传给SDK,由SDK进行插值	
                    Nova.Lct.Framework.Common.Log.Log.LogError(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:CabinetSqliteHandler--ReadCoefficients-数据库信息缺失!");
                    resType = CabinetDBOperateResType.ExistEmptyValue;
                }

                // More rows than pixels is treated as bad data and stops the read before anything
                // is decoded.
                if (drbaseCount > arrayLen)
                {//出现数据大于区域内实际的箱体个数,说明数据库损坏或者其他原因
                    Nova.Lct.Framework.Common.Log.Log.LogError(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:CabinetSqliteHandler--ReadCoefficients-数据库信息错误!");
                    return CabinetDBOperateResType.ExistWrongValue;
                }


                // Maps each region position, in row-major order, to the index of its record in
                // bs.List. The array starts as all zeros, so a zero means either "record 0" or "no
                // record"; the gap pass below tells them apart.
                int[] tempCoefIndex = new int[arrayLen];

                long curPixelX = 0;
                long curPixelY = 0;
                long index = 0;

                //解密点和点之间可能在数据库存储的顺序不一致，需要按顺序找出每个点所在的位置,把位置保存tempCoefIndex数组中
                for (int i = 0; i < drbaseCount; i++)
                {
                    rIndex = (System.Data.Common.DbDataRecord)bs.List[i];

                    curPixelX = Convert.ToInt64(rIndex.GetValue(indexPixelCol));
                    curPixelY = Convert.ToInt64(rIndex.GetValue(indexPixelRow));

                    //相对开始解密的点的偏移量
                    index = (curPixelY - startY2) * cols + curPixelX - startX2;

                    if (index < arrayLen)
                        tempCoefIndex[index] = i;
                }

                //如果出现空缺点
                if (resType == CabinetDBOperateResType.ExistEmptyValue)
                {
                    int curEmptyCol = 0;
                    int curEmptyRow = 0;

                    // The position of record 0 is worked out so that its slot, which rightly holds
                    // 0, is not taken for a gap. Every other zero slot is a missing pixel.
                    rIndex = (System.Data.Common.DbDataRecord)bs.List[0];
                    long correctedX = Convert.ToInt64(rIndex.GetValue(indexPixelCol));
                    long correctedY = Convert.ToInt64(rIndex.GetValue(indexPixelRow));
                    long correctedIndex = (int)(correctedY - startY2) * cols + correctedX - startX2;

                    for (long i = 0; i < arrayLen; i++)
                    {
                        if (tempCoefIndex[i] == 0)
                        {
                            // The slot is turned back into absolute coordinates. Example: i = 6,
                            // cols 4, start (10,20) gives row 1 and column 2, so the Point is
                            // (12,21).
                            curEmptyRow = (int)(i / cols);
                            curEmptyCol = (int)(i % cols);
                            curEmptyRow = (int)(curEmptyRow + startY2);
                            curEmptyCol = (int)(curEmptyCol + startX2);

                            // 核心点
                            if (i != correctedIndex)
                            {
                                emptyList.Add(new Point(curEmptyCol, curEmptyRow));
                                // Setting -1 tells the copy loop to skip this position, leaving
                                // its nine slots at zero.
                                tempCoefIndex[i] = -1;
                            }
                        }
                    }
                }

                ///////////////////////////////////////////////////////////
                bool isNewEncryption = false;
                Dictionary<string, string> dicConfig;
                // Only the presence of the IsNewEncryption key matters, not its value. If
                // ReadConfig_sqlLite throws, the catch below turns it into Fail for the whole
                // read.
                if (ReadConfig_sqlLite(filePath, dataBasePassWord, out dicConfig) == CabinetDBOperateResType.Success)
                {
                    if (dicConfig.ContainsKey("IsNewEncryption"))
                    {
                        isNewEncryption = true;
                    }
                }
                ///////////////////////////////////////////////////////////
                int offset = 0;
                int dataIndex = 0;

                for (int iStartY2 = 0; iStartY2 < rows; iStartY2++)
                {
                    for (int iStartX2 = 0; iStartX2 < cols; iStartX2++)
                    {
                        // offset is the first of this pixel's nine slots in theCoefs; example: row
                        // 1, column 2 of a 4-column region gives (1*4 + 2) * 9 = 54.
                        offset = (int)(iStartY2 * cols + iStartX2) * 9;
                        dataIndex = tempCoefIndex[iStartY2 * cols + iStartX2];

                        if (dataIndex != -1)
                        {
                            rIndex = (System.Data.Common.DbDataRecord)bs.List[dataIndex];

                            // int.Parse of the column text throws on a non-integer value, which
                            // makes the whole read return Fail.
                            theCoefs[offset] = int.Parse(rIndex.GetValue(indexR0a0).ToString());
                            theCoefs[offset + 1] = int.Parse(rIndex.GetValue(indexR0a4).ToString());
                            theCoefs[offset + 2] = int.Parse(rIndex.GetValue(indexR0a8).ToString());
                            theCoefs[offset + 3] = int.Parse(rIndex.GetValue(indexR4a0).ToString());
                            theCoefs[offset + 4] = int.Parse(rIndex.GetValue(indexR4a4).ToString());
                            theCoefs[offset + 5] = int.Parse(rIndex.GetValue(indexR4a8).ToString());
                            theCoefs[offset + 6] = int.Parse(rIndex.GetValue(indexR8a0).ToString());
                            theCoefs[offset + 7] = int.Parse(rIndex.GetValue(indexR8a4).ToString());
                            theCoefs[offset + 8] = int.Parse(rIndex.GetValue(indexR8a8).ToString());



                        }

                        // The absolute cabinet column and row are passed, so the sixteen-pixel
                        // rule follows the cabinet grid rather than the region. The call runs for
                        // every position, missing ones included.
                        DeEncryptionCoefByOffset((int)(startX2 + iStartX2), (int)(startY2 + iStartY2), offset, theCoefs, isNewEncryption);

                    }
                }

                // The cast keeps the low 16 bits in the default unchecked context; for example, -1
                // becomes 65535.
                ushort[] a = new ushort[theCoefs.Length];
                for (int i = 0; i < a.Length; i++)
                    a[i] = (ushort)theCoefs[i];

                // coefArray was set to null on entry and is not assigned before this point, so a
                // new array is always allocated here.
                if ((coefArray == null) || (coefArray.Length != a.Length))
                {
                    coefArray = null;
                    coefArray = new ushort[a.Length];
                }
                a.CopyTo(coefArray, 0);
                theCoefs = null;
                a = null;
                // ExistEmptyValue is kept so callers get the data together with the gap list in
                // emptyList.
                if (resType != CabinetDBOperateResType.ExistEmptyValue)
                    resType = CabinetDBOperateResType.Success;


            }
            catch (Exception ex2)
            {
                // Any exception, whether a parse error, a missing column or a config read failure,
                // is logged and reported as Fail.
                Nova.Lct.Framework.Common.Log.Log.LogError(AppDomain.CurrentDomain.FriendlyName.ToString() + ">>>>>>:CabinetSqliteHandler--ReadCoefficients--ERROR!!" + ex2.ToString());
                return CabinetDBOperateResType.Fail;
            }
            finally
            {
                if (DrBase != null)
                {
                    DrBase.Close();
                    DrBase.Dispose();
                }
            }

            return resType;
        }


        /// <summary>
        /// 打开数据库，获取数据库基本参数
        /// </summary>
        /// <param name="DatabasePath">数据库路径</param>
        /// <param name="Password">数据库密码</param>
        /// <param name="Description">连接屏的名称</param>
        /// <param name="PixelCols">数据库中屏总像素列数</param>
        /// <param name="PixelRows">数据库中屏总像素行数</param>
        /// <param name="DBType">数据库类型 是分箱数据库 还是屏整体数据库 </param>
        /// <returns>true 则成功；false 则失败</returns>
        public static DBOperationType LoadDatabase
            (DbType dbType, string DatabasePath, string Password, out string Description, out long PixelCols, out long PixelRows, out AccessDatabaseType DBType)
        {
            // DbType.Access picks the Access check and every other DbType value picks the SQLite
            // one. The check below passes any failure status through unchanged.
            DBOperationType ret = dbType == DbType.Access
                ? LoadDatabaseCheck_Access(DatabasePath, Password, out Description, out PixelCols, out PixelRows, out DBType)
                : LoadDatabaseCheck_SqlLite(DatabasePath, Password, out Description, out PixelCols, out PixelRows, out DBType);

            if (ret != DBOperationType.Success)
            {
                return ret;
            }

            return DBOperationType.Success;
        }

        /// <summary>
        /// Reads only the first ScreenInfo row into the out values; a ScreenInfo table with no rows
        /// returns ReadFail.
        /// </summary>
        private static DBOperationType LoadDatabaseCheck_Access
            (string DatabasePath, string Password, out string Description, out long PixelCols, out long PixelRows, out AccessDatabaseType DBType)
        {

            Description = string.Empty;
            PixelCols = -1;
            PixelRows = -1;
            DBType = AccessDatabaseType.FullScreen;

            string cmdText = "select * from ScreenInfo";

            // The password clause is added only when Password is not exactly empty; a string of
            // spaces still adds it.
            string Sqlconnstring = Password != string.Empty 
                ? "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath + ";Jet OLEDB:Database password=" + Password + ";Jet OLEDB:Engine Type=5"
                : "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath + ";Jet OLEDB:Engine Type=5";

            // The using block disposes the reader on every return inside it, including the
            // ReadFail returns.
            using (OleDbDataReader DrBase = DbHelperFactory.GetDb(DbType.Access).ExecuteReader(Sqlconnstring, CommandType.Text, cmdText) as OleDbDataReader)//表名大小写也影响效率
            {
                if (!DrBase.HasRows)
                {
                    return DBOperationType.ReadFail;
                }
                try
                {
                    if (DrBase.Read())
                    {
                        Description = DrBase["Description"].ToString();
                        PixelCols = long.Parse(DrBase["PixelCols"].ToString());//无法强制转化，原因未知
                        PixelRows = long.Parse(DrBase["PixelRows"].ToString());
                        // Enum.Parse accepts an enum member name or its numeric text; anything
                        // else throws, and the method returns ReadFail.
                        DBType = (AccessDatabaseType)Enum.Parse(typeof(AccessDatabaseType), DrBase["DBType"].ToString());
                    }
                }
                catch
                {
                    return DBOperationType.ReadFail;
                }
            }

            return DBOperationType.Success;
        }

        /// <summary>
        /// Works like the Access check, with two differences: a failure to open the database is
        /// also caught and returned as ReadFail, and if ScreenInfo has several rows, the last one
        /// wins.
        /// </summary>
        private static DBOperationType LoadDatabaseCheck_SqlLite
            (string DatabasePath, string Password, out string Description, out long PixelCols, out long PixelRows, out AccessDatabaseType DBType)
        {
            Description = string.Empty;
            PixelCols = -1;
            PixelRows = -1;
            DBType = AccessDatabaseType.FullScreen;

            System.Data.Common.DbDataReader drBase = null;
            try
            {
                string cmdText = "select * from ScreenInfo";
                string Sqlconnstring = string.Format("Data Source = {0};Version = 3;Password = {1}", DatabasePath, Password);

                drBase = DbHelperFactory.GetDb(DbType.SqlLite).ExecuteReader(Sqlconnstring, CommandType.Text, cmdText);//表名大小写也影响效率
                if (!drBase.HasRows)
                {
                    return DBOperationType.ReadFail;
                }

                while (drBase.Read())
                {
                    Description = drBase["Description"].ToString();
                    PixelCols = long.Parse(drBase["PixelCols"].ToString());//无法强制转化，原因未知
                    PixelRows = long.Parse(drBase["PixelRows"].ToString());
                    DBType = (AccessDatabaseType)Enum.Parse(typeof(AccessDatabaseType), drBase["DBType"].ToString());
                }

                drBase.Close();
                drBase.Dispose();
            }
            catch (Exception)
            {
                return DBOperationType.ReadFail;
            }
            finally
            {
                if (drBase != null)
                {
                    drBase.Close();
                    drBase.Dispose();
                }
            }

            return DBOperationType.Success;
        }

        /// <summary>
        /// 验证系数是否存在
        /// </summary>
        /// <param name="dataType">整屏 分箱数据库 不同</param>
        /// <param name="DatabasePath">数据库路径</param>
        /// <param name="Password">数据库密码</param>
        public static bool ValidateCoefTypeExist_FullScreenAccess(CoefType dataType, string DatabasePath, string Password)
        {
            return false;
        }

        public static bool ValidateCoefTypeExist_CabinetAccess(CoefType dataType, string DatabasePath, string Password)
        {
            return false;
        }

        /// <summary>
        /// Lists the database's tables through GetSchema("TABLES"). Returns true when a row whose
        /// type is "table" has a name equal to coefTableName, ignoring case. Only LowLUM sets a
        /// table name to look for.
        /// </summary>
        public static bool ValidateCoefTypeExist_FullScreenSqlLite(CoefType dataType, string DatabasePath, string Password)
        {
            string coefTableName = "";
            if (dataType == CoefType.LowLUM)
                coefTableName = "CoefficientsLowLum";

            string Sqlconnstring = string.Format("Data Source = {0};Version = 3;Password = {1}", DatabasePath, Password);

            DataTable aTable = DbHelperFactory.GetDb(DbType.SqlLite).GetSchema(Sqlconnstring, "TABLES");

            foreach (DataRow row in aTable.Rows)
            {
                // Column 3 of each schema row is read as the object type and column 2 as the table
                // name.
                if (row[3].ToString().ToLower() == "TABLE".ToLower())
                {
                    if (row[2].ToString().ToLower().Equals(coefTableName.ToLower()))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static bool ValidateCoefTypeExist_CabinetSqlLite(CoefType dataType, string DatabasePath, string Password)
        {

            string coefTableName = "";
            if (dataType == CoefType.LowLUM)
                coefTableName = "CoefficientsLowLum";

            string Sqlconnstring = string.Format("Data Source = {0};Version = 3;Password = {1}", DatabasePath, Password);

            DataTable aTable = DbHelperFactory.GetDb(DbType.SqlLite).GetSchema(Sqlconnstring, "TABLES");

            foreach (DataRow row in aTable.Rows)
            {
                // Same table lookup as the full-screen variant; the two methods currently give the
                // same result for the same input.
                if (row[3].ToString().ToLower() == "TABLE".ToLower())
                {
                    if (row[2].ToString().ToLower().Equals(coefTableName.ToLower()))
                    {
                        return true;
                    }
                }
            }

            return false;
        }



        /// <summary>
        /// 打开数据库，获取数据库基本参数
        /// </summary>
        /// <param name="DatabasePath">数据库路径</param>
        /// <param name="Password">数据库密码</param>
        /// <param name="Description">连接屏的名称</param>
        /// <param name="PixelCols">数据库中屏总像素列数</param>
        /// <param name="PixelRows">数据库中屏总像素行数</param>
        /// <param name="DBType">数据库类型 是分箱数据库 还是屏整体数据库 </param>
        /// <returns>true 则成功；false 则失败</returns>
        public static CabinetDBOperateResType LoadDatabase_CabinetAccess
            (string DatabasePath, string Password, out string Description, out long PixelCols, out long PixelRows, out AccessDatabaseType DBType)
        {
            // Reads the first ScreenInfo row into the out values, then checks the measurements of
            // the first corrected cabinet when IsFull is Accept. Only the out values and the
            // status leave the method.
            Description = string.Empty;
            PixelCols = 0;
            PixelRows = 0;
            DBType = AccessDatabaseType.FullScreen;
            // Accept is the default when the IsFull column is missing or cannot be parsed.
            IsFull IsFull = IsFull.Accept;

            string cmdText = "select * from ScreenInfo";

            // Password is trimmed only for the emptiness test; the untrimmed value goes into the
            // connection string.
            string Sqlconnstring = Password.Trim() != string.Empty
                ? "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath + ";Jet OLEDB:Database password=" + Password + ";Jet OLEDB:Engine Type=5"
                : "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + DatabasePath + ";Jet OLEDB:Engine Type=5";

            using (OleDbDataReader DrBase = DbHelperFactory.GetDb(DbType.Access).ExecuteReader(Sqlconnstring, CommandType.Text, cmdText) as OleDbDataReader)//表名大小写也影响效率
            {
                if (!DrBase.HasRows)
                    return CabinetDBOperateResType.RecordNotExist;

                try
                {
                    if (DrBase.Read())
                    {
                        Description = DrBase["Description"].ToString();
                        PixelCols = long.Parse(DrBase["PixelCols"].ToString());//无法强制转化，原因未知
                        PixelRows = long.Parse(DrBase["PixelRows"].ToString());
                        DBType = (AccessDatabaseType)Enum.Parse(typeof(AccessDatabaseType), DrBase["DBType"].ToString());
                        try
                        {
                            IsFull = (IsFull)Enum.Parse(typeof(IsFull), DrBase["IsFull"].ToString());
                        }
                        catch 
                        {
                            //以前的数据库不存在该字段，则默认填充成完全实体业务数据库
                        }
                        //为解决截取短密码老式清屏卡数据库包括测试的实体箱体数量小于箱体总数，导致出现点错乱
                        if (IsFull == IsFull.Accept)
                        {
                            //获取当前已经完成矫正的箱体
                            List<CainetCorrectInfo> cabinetNameList;
                            // The returned status is not checked. An exception from this query is
                            // caught by the outer catch and becomes RecordNotExist.
                            GetAllCabinetAccess(Sqlconnstring, out cabinetNameList);
                            //第一个箱体存在，不是空的表

                            if (cabinetNameList.Count != 0 && cabinetNameList != null)
                            {
                                CIE_XYZ RLedMeasVal, GLedMeasVal, BLedMeasVal;
                                CorrectModeType CorrectMode;
                                // Only the first cabinet in query order is checked. IsFull becomes
                                // Notaccpet only when that cabinet has no measurement rows at all.
                                CabinetDBOperateResType operType = ReadCabMeasValuesAccess(Sqlconnstring, cabinetNameList[0].CabinetName, out RLedMeasVal, out GLedMeasVal, out BLedMeasVal, out CorrectMode);
                                if (operType == CabinetDBOperateResType.RecordNotExist)
                                {
                                    //出现箱体SG没有某种测试数据
                                    IsFull = IsFull.Notaccpet;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Parse failures and exceptions from the nested calls all become
                    // RecordNotExist, the same status as an empty ScreenInfo table.
                    return CabinetDBOperateResType.RecordNotExist;
                }

            }

            return CabinetDBOperateResType.Success;
        }

        /// <summary>
        /// 获取箱体中已经完成矫正的箱体存放到List<string>集合中
        /// 箱体名称
        /// </summary>
        public static CabinetDBOperateResType GetAllCabinetAccess(string sqlConnstring, out List<CainetCorrectInfo> cabinetNameList)
        {
            // The list is created before the query so the out value is assigned even if the query
            // throws. Exceptions are not caught here.
            cabinetNameList = new List<CainetCorrectInfo>();
            string cmdText = "select * from cabinetcatalog where IsCorrectCompleted='true'";

            using (OleDbDataReader DrBase = DbHelperFactory.GetDb(DbType.Access).ExecuteReader(sqlConnstring, CommandType.Text, cmdText) as OleDbDataReader)
            {
                while (DrBase.Read())
                {
                    CainetCorrectInfo cabinetCorrectInfo = new CainetCorrectInfo();
                    // Names are trimmed, unlike in the GetCorrectedCabNameList methods. int.Parse
                    // throws on non-integer pixel counts.
                    cabinetCorrectInfo.CabinetName = DrBase["cabinetname"].ToString().Trim();
                    cabinetCorrectInfo.Cols = int.Parse(DrBase["cabinetpixcols"].ToString());
                    cabinetCorrectInfo.Rows = int.Parse(DrBase["cabinetpixrows"].ToString());
                    cabinetNameList.Add(cabinetCorrectInfo);
                }
            }

            return CabinetDBOperateResType.Success;
        }

        /// <summary>
        /// 获取每一种颜色对应的测量值 x0y0Lum bLed的亮度， x0y1Lum， xlLum
        /// </summary>
        /// <param name="sqlConnstring">数据库连接连接字符串</param>
        /// <param name="CabinetName">箱体名称</param>
        /// <param name="RLed">R LED箱体大面积 逐点校正中，读取到的保存的X Y Z值的集合</param>
        /// <param name="GLed">G LED箱体大面积 逐点校正中，读取到的保存的X Y Z值的集合</param>
        /// <param name="BLed">B LED箱体大面积 逐点校正中，读取到的保存的X Y Z值的集合</param>
        /// <param name="CorrectMode">逐点校正的方式:5区域和9区域</param>
        /// <returns>读取数据库测量轻型成功与否的状态</returns>
        public static CabinetDBOperateResType ReadCabMeasValuesAccess
            (string sqlConnstring, string CabinetName, out CIE_XYZ RLed, out CIE_XYZ GLed, out CIE_XYZ BLed, out CorrectModeType CorrectMode)
        {
            // Cx, Cy and Lum of -1 mark values that were not read. The out values are assigned
            // before the name check, so ParamError still leaves them set.
            CIE_XYZ CIE_XYZ = new CIE_XYZ();
            CIE_XYZ.Cx = -1;
            CIE_XYZ.Cy = -1;
            CIE_XYZ.Lum = -1;

            RLed = CIE_XYZ;
            GLed = CIE_XYZ;
            BLed = CIE_XYZ;

            CorrectMode = CorrectModeType.FiveSetion;

            if (CabinetName.Trim() == string.Empty)
                return CabinetDBOperateResType.ParamError;

            string cmdText1 = "select * from CabMeasValues where CabinetName = '" + CabinetName.Replace("'", "''") + "'";

            using (OleDbDataReader DrBase = DbHelperFactory.GetDb(DbType.Access).ExecuteReader(sqlConnstring, CommandType.Text, cmdText1) as OleDbDataReader)
            {
                // The whole result is loaded into a DataSet first. Row order alone decides the
                // colour: row 0 is red, row 1 green, row 2 blue. CorrectMode is taken from row 0
                // only.
                DataSet ds = CommonHelper.ConvertDataReaderToDataSet(DrBase);
                try
                {
                    // Exactly three rows gives Success. Zero rows gives RecordNotExist. Any other
                    // count, such as 2 or 4, gives ExistEmptyValue without reading any values.
                    switch (ds.Tables[0].Rows.Count)
                    {
                        case 3:
                            RLed.Cx = Convert.ToDouble(ds.Tables[0].Rows[0]["Cx"].ToString());
                            RLed.Cy = Convert.ToDouble(ds.Tables[0].Rows[0]["Cy"].ToString());
                            RLed.Lum = Convert.ToDouble(ds.Tables[0].Rows[0]["Lum"].ToString());
                            CorrectMode = (CorrectModeType)Enum.Parse(typeof(CorrectModeType), ds.Tables[0].Rows[0]["CorrectMode"].ToString());

                            GLed.Cx = Convert.ToDouble(ds.Tables[0].Rows[1]["Cx"].ToString());
                            GLed.Cy = Convert.ToDouble(ds.Tables[0].Rows[1]["Cy"].ToString());
                            GLed.Lum = Convert.ToDouble(ds.Tables[0].Rows[1]["Lum"].ToString());

                            BLed.Cx = Convert.ToDouble(ds.Tables[0].Rows[2]["Cx"].ToString());
                            BLed.Cy = Convert.ToDouble(ds.Tables[0].Rows[2]["Cy"].ToString());
                            BLed.Lum = Convert.ToDouble(ds.Tables[0].Rows[2]["Lum"].ToString());
                            break;
                        case 0:
                            return CabinetDBOperateResType.RecordNotExist;
                        default:
                            return CabinetDBOperateResType.ExistEmptyValue;
                    }
                }
                catch
                {
                    // A conversion or enum parse failure gives Fail; the finally block disposes
                    // the DataSet on every path.
                    return CabinetDBOperateResType.Fail;
                }
                finally
                {
                    ds.Dispose();
                }

                return CabinetDBOperateResType.Success;
            }
        }

        /// <summary>
        /// 打开数据库，获取数据库基本参数
        /// </summary>
        /// <param name="DatabasePath">数据库路径</param>
        /// <param name="Password">数据库密码</param>
        /// <param name="Description">连接屏的名称</param>
        /// <param name="PixelCols">数据库中屏总像素列数</param>
        /// <param name="PixelRows">数据库中屏总像素行数</param>
        /// <param name="DBType">数据库类型 是分箱数据库 还是屏整体数据库 </param>
        /// <returns>true 则成功；false 则失败</returns>
        public static CabinetDBOperateResType LoadDatabase_CabinetSqlLite
            (string DatabasePath, string Password, out string Description, out long PixelCols, out long PixelRows, out AccessDatabaseType DBType)
        {
            // SQLite counterpart of LoadDatabase_CabinetAccess. It reads every ScreenInfo row,
            // with the last one winning, and turns any exception, including a failure to open,
            // into RecordNotExist.
            Description = string.Empty;
            PixelCols = 0;
            PixelRows = 0;
            DBType = AccessDatabaseType.FullScreen;
            IsFull IsFull = IsFull.Accept;

            System.Data.Common.DbDataReader DrBase = null;
            try
            {
                string cmdText = "select * from ScreenInfo";

                string Sqlconnstring = string.Format("Data Source = {0};Version = 3;Password = {1}", DatabasePath, Password);

                DrBase = DbHelperFactory.GetDb(DbType.SqlLite).ExecuteReader(Sqlconnstring, CommandType.Text, cmdText);//表名大小写也影响效率
                // With no finally block, each exit path closes the reader itself: here, after the
                // main work, and in the catch.
                if (!DrBase.HasRows)
                {
                    DrBase.Close();
                    DrBase.Dispose();
                    return CabinetDBOperateResType.RecordNotExist;
                }

                while (DrBase.Read())
                {
                    Description = DrBase["Description"].ToString();
                    PixelCols = long.Parse(DrBase["PixelCols"].ToString());//无法强制转化，原因未知
                    PixelRows = long.Parse(DrBase["PixelRows"].ToString());
                    DBType = (AccessDatabaseType)Enum.Parse(typeof(AccessDatabaseType), DrBase["DBType"].ToString());
                    try
                    {
                        IsFull = (IsFull)Enum.Parse(typeof(IsFull), DrBase["IsFull"].ToString());
                    }
                    catch
                    {
                        //以前的数据库不存在该字段，则默认填充成完全实体业务数据库
                    }
                }
                //为解决截取短密码老式清屏卡数据库包括测试的实体箱体数量小于箱体总数，导致出现点错乱
                if (IsFull == IsFull.Accept)
                {
                    //获取当前已经完成矫正的箱体
                    List<CainetCorrectInfo> cabinetNameList;
                    // This call lets its exceptions through, and the catch below turns them into
                    // RecordNotExist.
                    GetAllCabinet(Sqlconnstring, out cabinetNameList);
                    //第一个箱体存在，不是空的表

                    if (cabinetNameList.Count != 0 && cabinetNameList != null)
                    {
                        CIE_XYZ RLedMeasVal, GLedMeasVal, BLedMeasVal;
                        CorrectModeType CorrectMode;
                        // As in the Access version, only the first corrected cabinet is checked,
                        // and only a missing measurement set changes IsFull.
                        CabinetDBOperateResType operType = ReadCabMeasValues(Sqlconnstring, cabinetNameList[0].CabinetName, out RLedMeasVal, out GLedMeasVal, out BLedMeasVal, out CorrectMode);
                        if (operType == CabinetDBOperateResType.RecordNotExist)
                        {
                            //出现箱体SG没有某种测试数据
                            IsFull = IsFull.Notaccpet;
                        }
                    }
                }

                DrBase.Close();
                DrBase.Dispose();

            }
            catch
            {
                if (DrBase != null)
                {
                    DrBase.Close();
                    DrBase.Dispose();
                }

                return CabinetDBOperateResType.RecordNotExist;
            }

            return CabinetDBOperateResType.Success;
        }

        /// <summary>
        /// 获取箱体中已经完成矫正的箱体存放到List<string>集合中
        /// 箱体名称
        /// </summary>
        public static CabinetDBOperateResType GetAllCabinet(string sqlConnstring, out List<CainetCorrectInfo> cabinetNameList)
        {
            // SQLite counterpart of GetAllCabinetAccess: collects the name and pixel columns and
            // rows of every cabinet whose IsCorrectCompleted is the text 'true'.
            cabinetNameList = new List<CainetCorrectInfo>();
            string cmdText = "select * from cabinetcatalog where IsCorrectCompleted='true'";

            // A failed query or parse propagates to the caller; the reader is closed on every
            // path once it has been opened.
            System.Data.Common.DbDataReader DrBase = DbHelperFactory.GetDb(DbType.SqlLite).ExecuteReader(sqlConnstring, CommandType.Text, cmdText);

            try
            {
                while (DrBase.Read())
                {
                    CainetCorrectInfo cabinetCorrectInfo = new CainetCorrectInfo();
                    // Names are trimmed before they are stored.
                    cabinetCorrectInfo.CabinetName = DrBase["cabinetname"].ToString().Trim();
                    cabinetCorrectInfo.Cols = int.Parse(DrBase["cabinetpixcols"].ToString());
                    cabinetCorrectInfo.Rows = int.Parse(DrBase["cabinetpixrows"].ToString());
                    cabinetNameList.Add(cabinetCorrectInfo);
                }
            }
            finally
            {
                if (DrBase != null)
                {
                    DrBase.Close();
                    DrBase.Dispose();
                }
            }
            // Success is returned whenever no exception occurred, including when the list is
            // empty.
            return CabinetDBOperateResType.Success;
        }

        /// <summary>
        /// 获取每一种颜色对应的测量值 x0y0Lum bLed的亮度， x0y1Lum， xlLum
        /// </summary>
        /// <param name="sqlConnstring">数据库连接连接字符串</param>
        /// <param name="CabinetName">箱体名称</param>
        /// <param name="RLed">R LED箱体大面积 逐点校正中，读取到的保存的X Y Z值的集合</param>
        /// <param name="GLed">G LED箱体大面积 逐点校正中，读取到的保存的X Y Z值的集合</param>
        /// <param name="BLed">B LED箱体大面积 逐点校正中，读取到的保存的X Y Z值的集合</param>
        /// <param name="CorrectMode">逐点校正的方式:5区域和9区域</param>
        /// <returns>读取数据库测量轻型成功与否的状态</returns>
        public static CabinetDBOperateResType ReadCabMeasValues
            (string sqlConnstring, string CabinetName, out CIE_XYZ RLed, out CIE_XYZ GLed, out CIE_XYZ BLed, out CorrectModeType CorrectMode)
        {
            // The out values start at -1 and the correction mode starts at FiveSetion, so rows
            // that are missing leave clear defaults.
            CIE_XYZ CIE_XYZ = new CIE_XYZ();
            CIE_XYZ.Cx = -1;
            CIE_XYZ.Cy = -1;
            CIE_XYZ.Lum = -1;

            RLed = CIE_XYZ;
            GLed = CIE_XYZ;
            BLed = CIE_XYZ;

            CorrectMode = CorrectModeType.FiveSetion;

            if (CabinetName.Trim() == string.Empty)
                return CabinetDBOperateResType.ParamError;


            System.Data.Common.DbDataReader DrBase = null;
            string cmdText1 = "select * from CabMeasValues where CabinetName = '" + CabinetName.Replace("'", "''") + "'";
            try
            {
                DrBase = DbHelperFactory.GetDb(DbType.SqlLite).ExecuteReader(sqlConnstring, CommandType.Text, cmdText1);

                // Rows are read as a stream and counted. The first three fill red, green and blue
                // in order, and CorrectMode comes from the first row. Any rows after the third are
                // counted but not read.
                int count = 0;
                while (DrBase.Read())
                {
                    if (count == 0)
                    {
                        RLed.Cx = Convert.ToDouble(DrBase["Cx"].ToString());
                        RLed.Cy = Convert.ToDouble(DrBase["Cy"].ToString());
                        RLed.Lum = Convert.ToDouble(DrBase["Lum"].ToString());
                        CorrectMode = (CorrectModeType)Enum.Parse(typeof(CorrectModeType), DrBase["CorrectMode"].ToString());
                    }
                    if (count == 1)
                    {
                        GLed.Cx = Convert.ToDouble(DrBase["Cx"].ToString());
                        GLed.Cy = Convert.ToDouble(DrBase["Cy"].ToString());
                        GLed.Lum = Convert.ToDouble(DrBase["Lum"].ToString());
                    }
                    if (count == 2)
                    {
                        BLed.Cx = Convert.ToDouble(DrBase["Cx"].ToString());
                        BLed.Cy = Convert.ToDouble(DrBase["Cy"].ToString());
                        BLed.Lum = Convert.ToDouble(DrBase["Lum"].ToString());
                    }
                    count++;
                }

                // Unlike the Access version, a count other than three returns ExistEmptyValue
                // after the rows seen so far were already stored. With two rows, red and green
                // hold data and blue keeps -1.
                switch (count)
                {
                    case 3:
                        break;
                    case 0:
                        return CabinetDBOperateResType.RecordNotExist;
                    default:
                        return CabinetDBOperateResType.ExistEmptyValue;
                }
            }
            catch (Exception)
            {
                // Conversion failures give Fail, and the out values may already be partly filled.
                return CabinetDBOperateResType.Fail;
            }
            finally
            {
                if (DrBase != null)
                {
                    DrBase.Close();
                    DrBase.Dispose();
                }
            }
            return CabinetDBOperateResType.Success;
        }

        /// <summary>
        /// 获取箱体中已经完成矫正的箱体存放到List<string>集合中
        /// 箱体名称
        /// </summary>
        public static CabinetDBOperateResType GetCorrectedCabNameList_access(string sqlConnstring, out List<string> completedCcabinetNameList)
        {
            // Returns a status and a list that is never null. A table with no completed cabinets
            // gives RecordNotExist with an empty list, and so does any exception.
            completedCcabinetNameList = new List<string>();
            try
            {
                string cmdText = "select CabinetName from CabinetCatalog where IsCorrectCompleted = 'true'";

                using (OleDbDataReader DrBase = DbHelperFactory.GetDb(DbType.Access).ExecuteReader(sqlConnstring, CommandType.Text, cmdText) as OleDbDataReader)//命令类型文本字符串
                {

                    if (!DrBase.HasRows)
                        return CabinetDBOperateResType.RecordNotExist;

                    // As in the path-based SQLite overload, the reader is read through once into
                    // bs.List, and each item is then read as a DbDataRecord.
                    BindingSource bs = new BindingSource();
                    bs.DataSource = DrBase;//将oledbreader数据绑定到bindingsource 中
                    int drbaseCount = bs.List.Count;

                    for (int i = 0; i < drbaseCount; i++)//测试实体箱数量
                    {
                        System.Data.Common.DbDataRecord rIndex = (System.Data.Common.DbDataRecord)bs.List[i];//DbDataRecord是从bindingsource中强制转换而来

                        completedCcabinetNameList.Add(rIndex.GetValue(rIndex.GetOrdinal("CabinetName")).ToString());////Gets the value of the specified column as a Type.
                    }
                }

                return CabinetDBOperateResType.Success;
            }
            catch
            {
                return CabinetDBOperateResType.RecordNotExist;
            }
        }


        /// <summary>
        /// 获取箱体中已经完成矫正的箱体存放到List<string>集合中
        /// 箱体名称
        /// </summary>
        public static CabinetDBOperateResType GetCorrectedCabNameList_sqlLite(string sqlConnstring, out List<string> completedCcabinetNameList)
        {
            // Takes a complete connection string, unlike the overload that builds one from a path
            // and password, and gives the same result mapping as the Access version.
            completedCcabinetNameList = new List<string>();

            System.Data.Common.DbDataReader DrBase = null;
            try
            {
                string cmdText = "select CabinetName from CabinetCatalog where IsCorrectCompleted = 'true'";

                DrBase = DbHelperFactory.GetDb(DbType.SqlLite).ExecuteReader(sqlConnstring, CommandType.Text, cmdText);//命令类型文本字符串

                // Returning here leaves the reader to the finally block, which closes it.
                if (!DrBase.HasRows)
                    return CabinetDBOperateResType.RecordNotExist;

                BindingSource bs = new BindingSource();

                bs.DataSource = DrBase;//将oledbreader数据绑定到bindingsource 中

                int drbaseCount = bs.List.Count;

                for (int i = 0; i < drbaseCount; i++)//测试实体箱数量
                {
                    System.Data.Common.DbDataRecord rIndex = (System.Data.Common.DbDataRecord)bs.List[i];//DbDataRecord是从bindingsource中强制转换而来

                    completedCcabinetNameList.Add(rIndex.GetValue(rIndex.GetOrdinal("CabinetName")).ToString());////Gets the value of the specified column as a Type.

                }

                if (DrBase != null)
                {
                    DrBase.Close();
                    DrBase.Dispose();
                }

                return CabinetDBOperateResType.Success;
            }
            catch (Exception)
            {
                // Exceptions give RecordNotExist, the same status as an empty result.
                return CabinetDBOperateResType.RecordNotExist;
            }
            finally
            {
                if (DrBase != null)
                {
                    DrBase.Close();
                    DrBase.Dispose();
                }
            }

        }

        #endregion
    }

}
