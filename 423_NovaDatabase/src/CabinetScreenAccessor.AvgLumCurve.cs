/*
 * Stores and reads per-cabinet colour correction data in two OLE DB tables: CabinetAvgLum holds
 * one row of red, green and blue average-luminance factors per cabinet, and CurveCoe holds rows of
 * 30 curve coefficients, one row per LED colour. Every method first checks the shared _dbconn
 * connection and returns DB_NOCONNECTION when it is null. Each method then builds a command on
 * that connection and disposes it before its normal return. Writers replace data by deleting the
 * matching rows and then inserting fresh ones on the same command, so the delete must run before
 * the inserts. Public data is kept under the fixed cabinet name CabinetPublic, and GetCurve uses
 * the configuration returned by ReadConfig to choose which public curve set to load.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;
using Nova.Correct.Application;

namespace Nova.Database
{
    /// <summary>
    /// 箱体修正系数存取访问类
    /// </summary>
    public partial class CabinetScreenAccessor:ICabinetScreenAccessor
    {       
        #region ICabinetAccessor 成员
        /// <summary>
        /// 写箱体的亮度特性系数（亮度超过用时该项值大于1，低于用时该项值小于1）
        /// </summary>
        public CabinetDBOperateResType WriteCabinetAvgLum(string cabinetName, Dictionary<string, Double> cabinetAvgLum, string isPublic)
        {
            // Replaces the cabinet's CabinetAvgLum row: matching rows are deleted, then one row is
            // inserted from the red, green and blue entries of cabinetAvgLum; any other dictionary
            // keys are ignored.
            if (_dbconn == null)
            {
                return CabinetDBOperateResType.DB_NOCONNECTION;
            }
            // The name is checked before the public override, so an empty name is rejected even
            // when isPublic is "1".
            if (cabinetName.Trim() == string.Empty) return CabinetDBOperateResType.DB_INVALID_PARAS;
            // Public factors are stored under the fixed name CabinetPublic, so any name the caller
            // passed is replaced and every public write uses that one row key.
            if (isPublic == "1") cabinetName = "CabinetPublic";
            CabinetDBOperateResType ret = CabinetDBOperateResType.DB_SUCCESS;
            OleDbCommand dbcmd = new OleDbCommand();
            dbcmd.Connection = _dbconn;
            // OLE DB binds the ? markers by position, so values must be added in the order the
            // placeholders appear; the names given to AddWithValue do not decide the binding.
            dbcmd.CommandText = "Delete from CabinetAvgLum where CabinetName=? and ispublic=?";
            dbcmd.Parameters.AddWithValue("@CabinetName", cabinetName);
            dbcmd.Parameters.AddWithValue("@ispublic", isPublic);
            // Both statements run inside this try, so an exception from either one ends as
            // DB_OTHERS. This includes a KeyNotFoundException when red, green or blue is missing
            // from the dictionary.
            try
            {
                //原先已存过，先删掉原先的数据
                dbcmd.ExecuteNonQuery();
                dbcmd.CommandText = @"Insert into CabinetAvgLum (CabinetName,redCabinetAvgLum,greenCabinetAvgLum,blueCabinetAvgLum,ispublic)
                                                values (?,?,?,?,?)";
                // The delete's two parameters are cleared so that the insert's five placeholders
                // bind to a fresh list in column order.
                dbcmd.Parameters.Clear();
                dbcmd.Parameters.AddWithValue("@CabinetName", cabinetName);
                dbcmd.Parameters.AddWithValue("@redCabinetAvgLum", cabinetAvgLum["red"]);
                dbcmd.Parameters.AddWithValue("@greenCabinetAvgLum", cabinetAvgLum["green"]);
                dbcmd.Parameters.AddWithValue("@blueCabinetAvgLum", cabinetAvgLum["blue"]);
                dbcmd.Parameters.AddWithValue("@ispublic", isPublic);
                int cnt = dbcmd.ExecuteNonQuery();
                // Exactly one inserted row counts as success; any other row count is reported as
                // DB_INVALID_PARAS.
                if (cnt == 1)
                {
                    ret = CabinetDBOperateResType.DB_SUCCESS;
                }
                else
                {
                    ret = CabinetDBOperateResType.DB_INVALID_PARAS;
                }
            }
            catch (Exception)
            {
                ret = CabinetDBOperateResType.DB_OTHERS;
            }
            finally
            {
                // Runs whether the statements succeed or throw, so the command is released on
                // every path once the try is entered.
                dbcmd.Dispose();
            }
            return ret;
        }

        /// <summary>
        /// Loads the three factors of one cabinet into a new dictionary keyed red, green and blue.
        /// When no row matches, the dictionary stays empty and the initial DB_NOFOUND_SPECIFIEDDATA
        /// is returned.
        /// </summary>
        public CabinetDBOperateResType GetCabinetAvgLumByCabinetName(string cabinetName, string isPublic,
            out Dictionary<string, Double> cabinetAvgLum)
        {
            CabinetDBOperateResType ret = CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
            // The out dictionary is created before the connection check, so callers get an empty,
            // non-null dictionary even on DB_NOCONNECTION.
            cabinetAvgLum = new Dictionary<string, double>();
            if (_dbconn == null)
            {
                return CabinetDBOperateResType.DB_NOCONNECTION;
            }
            // Unlike the writer, this method applies the public name before the empty check, so an
            // empty name is accepted when isPublic is "1".
            if (isPublic == "1") cabinetName = "CabinetPublic";
            if (cabinetName.Trim() == string.Empty) return CabinetDBOperateResType.DB_INVALID_PARAS;
            OleDbCommand dbcmd = new OleDbCommand();
            dbcmd.Connection = _dbconn;
            dbcmd.CommandText = "select * from CabinetAvgLum where CabinetName=? and ispublic=?";
            dbcmd.Parameters.AddWithValue("@CabinetName", cabinetName);
            dbcmd.Parameters.AddWithValue("@ispublic", isPublic);
            OleDbDataReader dataReader = dbcmd.ExecuteReader();
            // Each row adds the same three keys, so a second matching row would make
            // Dictionary.Add throw. The writer deletes before it inserts, which leaves one row per
            // name and flag after each of its writes.
            while (dataReader.Read())
            {
                ret = CabinetDBOperateResType.DB_SUCCESS;
                // Each column is turned into text and parsed with the current culture; a DBNull
                // column gives an empty string, which Double.Parse rejects with an exception.
                cabinetAvgLum.Add("red", Double.Parse(dataReader["redCabinetAvgLum"].ToString()));
                cabinetAvgLum.Add("green", Double.Parse(dataReader["greenCabinetAvgLum"].ToString()));
                cabinetAvgLum.Add("blue", Double.Parse(dataReader["blueCabinetAvgLum"].ToString()));
            }
            dataReader.Close();
            dbcmd.Dispose();
            return ret;
        }

        /// <summary>
        /// Builds three maps from cabinet name to factor, one map per colour. Only cabinets with
        /// the given public flag whose name appears in CabinetCatalog with IsCorrectCompleted set
        /// to 'true' are included.
        /// </summary>
        public CabinetDBOperateResType GetAllCabinetAvgLum(out Dictionary<string, double> redCabinetAvgLums,
            out Dictionary<string, double> greenCabinetAvgLums, out Dictionary<string, double> blueCabinetAvgLums,
            string isPublic)
        {
            // The out maps are created before the connection check, so they are empty but non-null
            // on DB_NOCONNECTION.
            redCabinetAvgLums = new Dictionary<string, double>();
            greenCabinetAvgLums = new Dictionary<string, double>();
            blueCabinetAvgLums = new Dictionary<string, double>();
            if (_dbconn == null)
            {
                return CabinetDBOperateResType.DB_NOCONNECTION;
            }
            OleDbCommand dbcmd = new OleDbCommand();
            dbcmd.Connection = _dbconn;
            // The catalog filter compares IsCorrectCompleted with the text 'true', so only
            // cabinets flagged exactly that way contribute rows.
            dbcmd.CommandText = "select * from CabinetAvgLum where cabinetname in (select cabinetname from CabinetCatalog where IsCorrectCompleted='true') and ispublic=?";
            dbcmd.Parameters.AddWithValue("@ispublic", isPublic);
            OleDbDataReader dataReader = dbcmd.ExecuteReader();
            // Cabinet names are dictionary keys, so two rows with the same name make Add throw.
            // With no rows the result is still DB_SUCCESS with three empty maps.
            while (dataReader.Read())
            {
                redCabinetAvgLums.Add(dataReader["CabinetName"].ToString(), Double.Parse(dataReader["redCabinetAvgLum"].ToString()));
                greenCabinetAvgLums.Add(dataReader["CabinetName"].ToString(), Double.Parse(dataReader["greenCabinetAvgLum"].ToString()));
                blueCabinetAvgLums.Add(dataReader["CabinetName"].ToString(), Double.Parse(dataReader["blueCabinetAvgLum"].ToString()));
            }
            dataReader.Close();
            dbcmd.Dispose();
            return CabinetDBOperateResType.DB_SUCCESS;
        }

        /// <summary>
        /// Writes three CurveCoe rows, one per colour, each tagged with num and holding 30
        /// coefficients x1 to x30 written as literal SQL text. Only the cabinet name is passed as a
        /// parameter.
        /// </summary>
        public CabinetDBOperateResType WriteCabinetCurveCoef(string cabinetName, double[] redCurveCoef,
            double[] greenCurveCoef, double[] blueCurveCoef, bool isPublic,int num)
        {
            if (_dbconn == null)
            {
                return CabinetDBOperateResType.DB_NOCONNECTION;
            }
            // The public case skips the name check because its SQL uses the literal CabinetPublic
            // instead of the passed name.
            if (isPublic == false && cabinetName.Trim() == string.Empty) return CabinetDBOperateResType.DB_INVALID_PARAS;
            OleDbCommand dbcmd = new OleDbCommand();
            dbcmd.Connection = _dbconn;
            int ok = 0;
            //首先把原先的删掉 然后写入新的
            string str = "delete from curvecoe where 1=1";
            string strcmd = @"insert into CurveCoe (cabinetname,ispublic,ledcolor,num,x1,x2,x3,x4,x5,x6,x7,x8,x9,x10,x11,x12,x13,x14,x15,x16,x17,
            x18,x19,x20,x21,x22,x23,x24,x25,x26,x27,x28,x29,x30) values (";
            string strcmd1 = "";
            // The private branch adds one ? placeholder and one parameter. That same parameter
            // list serves the delete and each insert, because each of these statements has exactly
            // one ? for the name.
            if (isPublic == false)
            {
                strcmd += "?,0,";

                //删除原先数据
                str += " and  cabinetname = ? and ispublic=0";
                dbcmd.Parameters.AddWithValue("@cabinetname", cabinetName);
            }
            else
            {
                strcmd += "'CabinetPublic',1,";

                //删除原先数据
                str += " and cabinetname='CabinetPublic' and ispublic=1 and num="+num;
            }
            // Each insert starts from the shared prefix, then adds the colour and num, so the
            // values line up with cabinetname, ispublic, ledcolor and num before x1.
            strcmd1 = strcmd + "'red'," + num;
            // Arrays shorter than 30 are padded with 0, and elements past index 29 are dropped.
            // For example, a 25-element red array fills x1 to x25 and writes 0 into x26 to x30.
            for (int i = 0; i < 30; i++)
            {
                if (i < redCurveCoef.Length)
                {
                    // The double is turned into text with the invariant culture, so the decimal
                    // separator is always a dot and the columns in the VALUES list stay aligned.
                    strcmd1 = strcmd1 + "," + redCurveCoef[i].ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    strcmd1 = strcmd1 + ",0";
                }
            }
            strcmd1 = strcmd1 + ")";
            // The delete runs once, before the red insert, so none of the three new rows is
            // removed by it.
            dbcmd.CommandText = str;
            dbcmd.ExecuteNonQuery();
            dbcmd.CommandText = strcmd1;
            // ok sums the rows affected by each insert, and it reaches 3 only when each of the
            // three inserts reports one row.
            ok += dbcmd.ExecuteNonQuery();

            strcmd1 = strcmd + "'green'," +num;
            for (int i = 0; i < 30; i++)
            {
                if (i < greenCurveCoef.Length)
                {
                    strcmd1 = strcmd1 + "," + greenCurveCoef[i].ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    strcmd1 = strcmd1 + ",0";
                }
            }
            strcmd1 = strcmd1 + ")";
            dbcmd.CommandText = strcmd1;
            ok += dbcmd.ExecuteNonQuery();

            strcmd1 = strcmd + "'blue'," +num;
            for (int i = 0; i < 30; i++)
            {
                if (i < blueCurveCoef.Length)
                {
                    strcmd1 = strcmd1 + "," + blueCurveCoef[i].ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    strcmd1 = strcmd1 + ",0";
                }
            }
            strcmd1 = strcmd1 + ")";
            dbcmd.CommandText = strcmd1;
            ok += dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
            if (ok == 3)
            {
                return CabinetDBOperateResType.DB_SUCCESS;
            }
            return CabinetDBOperateResType.DB_INVALID_PARAS;
        }
        /// <summary>
        /// Uses the same delete-then-insert sequence as the num overload. Here the fourth column is
        /// IsUsePublic, set per colour from cabinetCurveInfo, in place of num.
        /// </summary>
        public CabinetDBOperateResType WriteCabinetCurveCoef(string cabinetName, double[] redCurveCoef, double[] greenCurveCoef, double[] blueCurveCoef, bool isPublic, CabinetCurveInfo cabinetCurveInfo)
        {
            if (_dbconn == null)
            {
                return CabinetDBOperateResType.DB_NOCONNECTION;
            }
            if (isPublic == false && cabinetName.Trim() == string.Empty) return CabinetDBOperateResType.DB_INVALID_PARAS;
            OleDbCommand dbcmd = new OleDbCommand();
            dbcmd.Connection = _dbconn;
            int ok = 0;
            //首先把原先的删掉 然后写入新的
            string str = "delete from curvecoe where 1=1";
            string strcmd = @"insert into CurveCoe (cabinetname,ispublic,ledcolor,IsUsePublic,x1,x2,x3,x4,x5,x6,x7,x8,x9,x10,x11,x12,x13,x14,x15,x16,x17,
            x18,x19,x20,x21,x22,x23,x24,x25,x26,x27,x28,x29,x30) values (";
            string strcmd1 = "";
            if (isPublic == false)
            {
                strcmd += "?,0,";

                //删除原先数据
                str += " and  cabinetname = ? and ispublic=0";
                dbcmd.Parameters.AddWithValue("@cabinetname", cabinetName);
            }
            else
            {
                strcmd += "'CabinetPublic',1,";

                //删除原先数据
                str += " and cabinetname='CabinetPublic' and ispublic=1 ";
            }
            strcmd1 = strcmd + "'red'";
            // The flag becomes a literal 1 or 0 placed right after the colour, so that it lands in
            // the IsUsePublic column.
            if (cabinetCurveInfo.IsRedUsePublic == true)
            {
                strcmd1 += ",1";
            }
            else
            {
                strcmd1 += ",0";
            }
            for (int i = 0; i < 30; i++)
            {
                if (i < redCurveCoef.Length)
                {
                    strcmd1 = strcmd1 + "," + redCurveCoef[i].ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    strcmd1 = strcmd1 + ",0";
                }
            }
            strcmd1 = strcmd1 + ")";
            dbcmd.CommandText = str;
            dbcmd.ExecuteNonQuery();
            dbcmd.CommandText = strcmd1;
            ok += dbcmd.ExecuteNonQuery();

            strcmd1 = strcmd + "'green'";
            if (cabinetCurveInfo.IsGreenUsePublic == true)
            {
                strcmd1 += ",1";
            }
            else
            {
                strcmd1 += ",0";
            }
            for (int i = 0; i < 30; i++)
            {
                if (i < greenCurveCoef.Length)
                {
                    strcmd1 = strcmd1 + "," + greenCurveCoef[i].ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    strcmd1 = strcmd1 + ",0";
                }
            }
            strcmd1 = strcmd1 + ")";
            dbcmd.CommandText = strcmd1;
            ok += dbcmd.ExecuteNonQuery();

            strcmd1 = strcmd + "'blue'";
            if (cabinetCurveInfo.IsBlueUsePublic == true)
            {
                strcmd1 += ",1";
            }
            else
            {
                strcmd1 += ",0";
            }
            for (int i = 0; i < 30; i++)
            {
                if (i < blueCurveCoef.Length)
                {
                    strcmd1 = strcmd1 + "," + blueCurveCoef[i].ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    strcmd1 = strcmd1 + ",0";
                }
            }
            strcmd1 = strcmd1 + ")";
            dbcmd.CommandText = strcmd1;
            ok += dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
            // As in the num overload, success needs each of the three inserts to report one
            // affected row.
            if (ok == 3)
            {
                return CabinetDBOperateResType.DB_SUCCESS;
            }
            return CabinetDBOperateResType.DB_INVALID_PARAS;
        }

        /// <summary>
        /// Variant for a single cabinet. The curves and the per-colour IsUsePublic flags all come
        /// from cabinetCurveInfo, and rows are always written with ispublic=0 under the given name.
        /// </summary>
        public CabinetDBOperateResType WriteCabinetCurveCoef(string cabinetName, CabinetCurveInfo cabinetCurveInfo)
        {
            if (_dbconn == null)
            {
                return CabinetDBOperateResType.DB_NOCONNECTION;
            }
            // The name is always checked here, since there is no public branch that would replace
            // it.
            if (cabinetName.Trim() == string.Empty) return CabinetDBOperateResType.DB_INVALID_PARAS;
            // The three arrays feed the same pad-or-drop loops to 30 values as the other
            // overloads.
            double[] redCurveCoef = cabinetCurveInfo.RedCurve;
            double[] greenCurveCoef = cabinetCurveInfo.GreenCurve;
            double[] blueCurveCoef = cabinetCurveInfo.BlueCurve;
            OleDbCommand dbcmd = new OleDbCommand();
            dbcmd.Connection = _dbconn;
            int ok = 0;
            //首先把原先的删掉 然后写入新的
            string str = "delete from curvecoe where 1=1";
            string strcmd = @"insert into CurveCoe (cabinetname,ispublic,ledcolor,IsUsePublic,x1,x2,x3,x4,x5,x6,x7,x8,x9,x10,x11,x12,x13,x14,x15,x16,x17,
            x18,x19,x20,x21,x22,x23,x24,x25,x26,x27,x28,x29,x30) values (";
            string strcmd1 = "";
            strcmd += "?,0,";

            //删除原先数据
            str += " and  cabinetname = ? and ispublic=0";
            // This single parameter is bound to the ? in the delete and then to the ? in each of
            // the three inserts.
            dbcmd.Parameters.AddWithValue("@cabinetname", cabinetName);
            strcmd1 = strcmd + "'red'";
            if (cabinetCurveInfo.IsRedUsePublic == true)
            {
                strcmd1 += ",1";
            }
            else
            {
                strcmd1 += ",0";
            }
            for (int i = 0; i < 30; i++)
            {
                if (i < redCurveCoef.Length)
                {
                    strcmd1 = strcmd1 + "," + redCurveCoef[i].ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    strcmd1 = strcmd1 + ",0";
                }
            }
            strcmd1 = strcmd1 + ")";
            dbcmd.CommandText = str;
            dbcmd.ExecuteNonQuery();
            dbcmd.CommandText = strcmd1;
            ok += dbcmd.ExecuteNonQuery();

            strcmd1 = strcmd + "'green'";
            if (cabinetCurveInfo.IsGreenUsePublic == true)
            {
                strcmd1 += ",1";
            }
            else
            {
                strcmd1 += ",0";
            }
            for (int i = 0; i < 30; i++)
            {
                if (i < greenCurveCoef.Length)
                {
                    strcmd1 = strcmd1 + "," + greenCurveCoef[i].ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    strcmd1 = strcmd1 + ",0";
                }
            }
            strcmd1 = strcmd1 + ")";
            dbcmd.CommandText = strcmd1;
            ok += dbcmd.ExecuteNonQuery();

            strcmd1 = strcmd + "'blue'";
            if (cabinetCurveInfo.IsBlueUsePublic == true)
            {
                strcmd1 += ",1";
            }
            else
            {
                strcmd1 += ",0";
            }
            for (int i = 0; i < 30; i++)
            {
                if (i < blueCurveCoef.Length)
                {
                    strcmd1 = strcmd1 + "," + blueCurveCoef[i].ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    strcmd1 = strcmd1 + ",0";
                }
            }
            strcmd1 = strcmd1 + ")";
            dbcmd.CommandText = strcmd1;
            ok += dbcmd.ExecuteNonQuery();
            dbcmd.Dispose();
            if (ok == 3)
            {
                return CabinetDBOperateResType.DB_SUCCESS;
            }
            return CabinetDBOperateResType.DB_INVALID_PARAS;
        }

        /// <summary>
        /// Reads CurveCoe rows into three 30-element arrays chosen by each row's ledcolor. Colours
        /// with no matching row stay all zeros, and the result is DB_SUCCESS even when no row
        /// matched.
        /// </summary>
        public CabinetDBOperateResType GetCurve(string cabinetName, bool isPublic, out double[] dRedCurveCoef, out double[] dGreenCurveCoef, out double[] dBlueCurveCoef)
        {
            // dtmp is a staging buffer that is refilled for every row and then copied, so each
            // output array keeps its own values.
            double[] dtmp = new double[30];
            dRedCurveCoef = new double[30];
            dGreenCurveCoef = new double[30];
            dBlueCurveCoef = new double[30];
            int num=0;
            if (_dbconn == null)
            {
                return CabinetDBOperateResType.DB_NOCONNECTION;
            }            
            if (isPublic == false && cabinetName.Trim() == string.Empty) return CabinetDBOperateResType.DB_INVALID_PARAS;
            
            string str = "select * from CurveCoe where 1=1 ";
            OleDbCommand dbcmd = new OleDbCommand();
            dbcmd.Connection = _dbconn;            

            Dictionary<string, string> configData;
            // ReadConfig's result decides the query. DB_NOEXISTTABLE leads to a name-only filter,
            // and any other result uses the configuration keys.
            CabinetDBOperateResType ret = ReadConfig(out configData);
            if (ret == CabinetDBOperateResType.DB_NOEXISTTABLE)
            {
                // Without the configuration there is no num to pick a public set, so a public
                // request ends with DB_NOFOUND_SPECIFIEDDATA.
                if (isPublic == true)
                {
                    return CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
                }
                else//箱体补偿系数表中
                {
                    // This filter has no ispublic condition, so rows stored under the given name
                    // are read whatever their public flag is.
                    str = str + "and cabinetname=?";
                    dbcmd.Parameters.AddWithValue("@cabinetname", cabinetName);
                }
            }
            else//公共补偿系数表中
            {
                // The three checks run in order and a later match overwrites num, so the last
                // IsOver flag equal to "1" wins. For example, IsOver1 and IsOver3 both "1" gives
                // CreatePublicParam3, and none set leaves num at 0. Each key is read through the
                // indexer, so it must be present.
                if (configData["IsOver1"] == "1")
                {
                    num =int.Parse( configData["CreatePublicParam1"].ToString());
                }
                if (configData["IsOver2"] == "1")
                {
                    num = int.Parse(configData["CreatePublicParam2"].ToString() );
                }
                if (configData["IsOver3"] == "1")
                {
                    num = int.Parse(configData["CreatePublicParam3"].ToString());
                }
                if (isPublic == true)
                {
                    str += "and ispublic=1 ";
                    // num selects the public set stored with the same num by the num overload of
                    // WriteCabinetCurveCoef.
                    str += " and num =" +num+" ";
                }
                else
                {
                    str = str + "and ispublic=0 and cabinetname=?";
                    dbcmd.Parameters.AddWithValue("@cabinetname", cabinetName);
                }
            }
            dbcmd.CommandText = str;
            OleDbDataReader dataReader = dbcmd.ExecuteReader();
            // When several rows share a colour, the last row read overwrites that colour's array.
            while (dataReader.Read())
            {
                // The direct double casts need each X column to hold a double; a DBNull or
                // differently typed value throws InvalidCastException.
                dtmp[0] = (double)dataReader["X1"];
                dtmp[1] = (double)dataReader["X2"];
                dtmp[2] = (double)dataReader["X3"];
                dtmp[3] = (double)dataReader["X4"];
                dtmp[4] = (double)dataReader["X5"];
                dtmp[5] = (double)dataReader["X6"];
                dtmp[6] = (double)dataReader["X7"];
                dtmp[7] = (double)dataReader["X8"];
                dtmp[8] = (double)dataReader["X9"];
                dtmp[9] = (double)dataReader["X10"];
                dtmp[10] = (double)dataReader["X11"];
                dtmp[11] = (double)dataReader["X12"];
                dtmp[12] = (double)dataReader["X13"];
                dtmp[13] = (double)dataReader["X14"];
                dtmp[14] = (double)dataReader["X15"];
                dtmp[15] = (double)dataReader["X16"];
                dtmp[16] = (double)dataReader["X17"];
                dtmp[17] = (double)dataReader["X18"];
                dtmp[18] = (double)dataReader["X19"];
                dtmp[19] = (double)dataReader["X20"];
                dtmp[20] = (double)dataReader["X21"];
                dtmp[21] = (double)dataReader["X22"];
                dtmp[22] = (double)dataReader["X23"];
                dtmp[23] = (double)dataReader["X24"];
                dtmp[24] = (double)dataReader["X25"];
                dtmp[25] = (double)dataReader["X26"];
                dtmp[26] = (double)dataReader["X27"];
                dtmp[27] = (double)dataReader["X28"];
                dtmp[28] = (double)dataReader["X29"];
                dtmp[29] = (double)dataReader["X30"]; 
                // ledcolor must be exactly red, green or blue, as the writers store it. Any other
                // value returns DB_NOFOUND_SPECIFIEDDATA at once, with the arrays left as filled
                // so far.
                switch (dataReader["ledcolor"].ToString())
                {
                    case "red":
                        dtmp.CopyTo(dRedCurveCoef, 0);
                        break;
                    case "green":
                        dtmp.CopyTo(dGreenCurveCoef, 0);
                        break;
                    case "blue":
                        dtmp.CopyTo(dBlueCurveCoef, 0);
                        break;
                    default:
                        return CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
                }
            }
            dataReader.Close();
            dbcmd.Dispose();                     
            return CabinetDBOperateResType.DB_SUCCESS;
        }
        #endregion
    }
}
