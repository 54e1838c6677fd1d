/*
 * Stores and reloads per-cabinet LED correction data through an OLE DB connection held in _dbconn,
 * across four tables: CabinetMeasRevise, CabinetModLum, CabinetModRevise and CabMeasValues. Each
 * Write method loads rows into a DataSet, changes or adds rows in memory, and pushes them back
 * with an OleDbDataAdapter whose SQL comes from an OleDbCommandBuilder; each Read method fills a
 * DataSet and converts the first matching row into out parameters. Every public data method
 * returns a CabinetDBOperateResType code instead of throwing, except for failures raised before
 * its try block. The module arrays are serialized to byte blobs with SerializeObject and restored
 * with DeserializeObject. CloseDatabase and CompactAccessDB handle shutdown and file compaction of
 * the Jet database behind the same connection.
 */
using System;
using Nova.Database;
using System.Data.OleDb;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;

namespace Nova.Database
{
    public partial class CabinetScreenAccessor : ICabinetScreenAccessor
    {
        #region ICabinetScreenAccessor ≥…‘±

        /// <summary>
        /// Replaces the single CabinetMeasRevise row for a cabinet with one built from the pixel
        /// size and the three colour revise values, doing the delete and the insert inside one
        /// transaction so that a failed insert rolls the delete back and the old row survives.
        /// </summary>
        public CabinetDBOperateResType WriteCabMeasReviseHV(
            string CabinetName,
            long CabPixCols,
            long CabPixRows,
            MeasReviseValue RLed,
            MeasReviseValue GLed,
            MeasReviseValue BLed
            )
        {
            // With no open connection nothing is touched and the caller gets DB_NOCONNECTION;
            // every method in this group repeats this check first.
            if (_dbconn == null)//  ˝æðø‚Œ¥¡¨Ω”
            {
                return CabinetDBOperateResType.DB_NOCONNECTION;
            }
            // A name of only spaces, such as "  ", trims to empty and is rejected; a null name
            // makes Trim throw here, before the try block, so that exception reaches the caller.
            if (CabinetName.Trim() == string.Empty)
            {
                return CabinetDBOperateResType.DB_INVALID_PARAS;
            }
            OleDbDataAdapter dbadapter = new OleDbDataAdapter();
            OleDbCommand dbcmd = new OleDbCommand();
            dbcmd.Connection = this._dbconn;
            System.Data.DataSet ds = new System.Data.DataSet();
            // The command builder is attached to the adapter only after Fill, so it can derive the
            // SQL for the new row from the columns the select returned.
            OleDbCommandBuilder builder = new OleDbCommandBuilder();
            OleDbTransaction trans = null;
            try
            {
                // The transaction must be set on the command before the delete runs, because OLE
                // DB rejects commands on a connection that has a pending transaction unless they
                // are enlisted in it.
                trans = this._dbconn.BeginTransaction();
                dbcmd.Transaction = trans;
                // Deleting first means the table holds at most one row per cabinet name after this
                // call, whether or not a row existed before.
                dbcmd.CommandText = "delete from CabinetMeasRevise where CabinetName  = ?";
                dbcmd.Parameters.AddWithValue("@CabinetName", CabinetName);
                dbcmd.ExecuteNonQuery();
                // Parameters are cleared because the following select has no placeholder, and a
                // leftover parameter would be sent with it.
                dbcmd.Parameters.Clear();
                // The unfiltered select loads the whole table; it is needed here only to give the
                // DataSet the column schema for NewRow, and it also holds the existing rows of
                // other cabinets.
                dbcmd.CommandText = "select * from CabinetMeasRevise";
                dbadapter.SelectCommand = dbcmd;
                dbadapter.Fill(ds);
                builder.DataAdapter = dbadapter;
                // When the builder is attached, the adapter also asks it for the INSERT statement
                // that the Added row needs during Update.
                dbadapter.UpdateCommand = builder.GetUpdateCommand();
                // NewRow takes its columns from the filled table, so every column name assigned
                // below must exist in CabinetMeasRevise, or an exception sends the method to
                // DB_OTHERS.
                System.Data.DataRow datarow = ds.Tables[0].NewRow();
                datarow["CabinetName"] = CabinetName;
                datarow["PixCols"] = CabPixCols;
                datarow["PixRows"] = CabPixRows;
                datarow["RHx1"] = RLed.Hx1;
                datarow["RHx2"] = RLed.Hx2;
                datarow["RHx3"] = RLed.Hx3;
                datarow["RVx1"] = RLed.Vx1;
                datarow["RVx2"] = RLed.Vx2;
                datarow["RVx3"] = RLed.Vx3;
                datarow["RVx3"] = RLed.Vx3;
                datarow["RWeight"] = RLed.Weight;
                datarow["GHx1"] = GLed.Hx1;
                datarow["GHx2"] = GLed.Hx2;
                datarow["GHx3"] = GLed.Hx3;
                datarow["GVx1"] = GLed.Vx1;
                datarow["GVx2"] = GLed.Vx2;
                datarow["GVx3"] = GLed.Vx3;
                datarow["GVx3"] = GLed.Vx3;
                datarow["GWeight"] = GLed.Weight;
                datarow["BHx1"] = BLed.Hx1;
                datarow["BHx2"] = BLed.Hx2;
                datarow["BHx3"] = BLed.Hx3;
                datarow["BVx1"] = BLed.Vx1;
                datarow["BVx2"] = BLed.Vx2;
                datarow["BVx3"] = BLed.Vx3;
                datarow["BVx3"] = BLed.Vx3;
                datarow["BWeight"] = BLed.Weight;
                ds.Tables[0].Rows.Add(datarow);
                // Update sends only the rows whose state has changed, here the one Added row,
                // through the transaction-bound command.
                dbadapter.Update(ds);
                // After Commit the transaction's Connection property becomes null, which is how
                // the finally block knows not to roll back.
                trans.Commit();
                datarow = null;
            }
            catch (OleDbException ex)
            {
                // This one OleDb error code is reported as DB_NOMAJORRECORD; any other OleDb error
                // becomes DB_OTHERS, and so does any non-OleDb exception in the next handler.
                if (ex.ErrorCode == unchecked((int)0x80004005))
                {
                    return CabinetDBOperateResType.DB_NOMAJORRECORD;
                }
                else
                {
                    return CabinetDBOperateResType.DB_OTHERS;
                }
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            finally
            {
                // All ADO.NET objects are disposed on every exit path, including the early returns
                // in the catch blocks.
                dbadapter.Dispose();
                ds.Dispose();
                dbcmd.Dispose();
                builder.Dispose();
                // Rollback runs only when the transaction is still live, that is when an exception
                // came before Commit; errors from Rollback itself are swallowed so that the
                // disposal below and the chosen return code are kept.
                if (trans != null && trans.Connection != null)
                {
                    try
                    {
                        trans.Rollback();
                    }
                    catch (Exception)
                    {
                    }
                }
                if (trans != null)
                {
                    trans.Dispose();
                }
            }
            // Reached only when no exception occurred, so success means the row was committed.
            return CabinetDBOperateResType.DB_SUCCESS;
        }

        /// <summary>
        /// Reads back the CabinetMeasRevise row written by WriteCabMeasReviseHV and fills the pixel
        /// size and the three colour revise values.
        /// </summary>
        public CabinetDBOperateResType ReadCabMeasReviseHV(
            string CabinetName,
            out long CabPixCols,
            out long CabPixRows,
            out MeasReviseValue RLed,
            out MeasReviseValue GLed,
            out MeasReviseValue BLed
            )
        {
            // Outputs are set to zeros before any check, so a caller gets defined values even on
            // DB_NOCONNECTION, DB_INVALID_PARAS or DB_NOFOUND_SPECIFIEDDATA.
            CabPixCols = 0;
            CabPixRows = 0;
            RLed = new MeasReviseValue(0, 0, 0, 0, 0, 0, 0);
            GLed = new MeasReviseValue(0, 0, 0, 0, 0, 0, 0);
            BLed = new MeasReviseValue(0, 0, 0, 0, 0, 0, 0);
            if (_dbconn == null)//  ˝æðø‚Œ¥¡¨Ω”
            {
                return CabinetDBOperateResType.DB_NOCONNECTION;
            }
            if (CabinetName.Trim() == string.Empty)
            {
                return CabinetDBOperateResType.DB_INVALID_PARAS;
            }
            OleDbDataAdapter dbadapter = new OleDbDataAdapter();
            OleDbCommand dbcmd = new OleDbCommand();
            dbcmd.Connection = this._dbconn;
            System.Data.DataSet ds = new System.Data.DataSet();
            try
            {
                dbcmd.CommandText = "select * from CabinetMeasRevise where CabinetName = ?";
                dbcmd.Parameters.AddWithValue("@CabinetName", CabinetName);
                dbadapter.SelectCommand = dbcmd;
                // This read uses no transaction; the filter by name returns at most the one row
                // that the write path leaves behind.
                dbadapter.Fill(ds);
                int num = ds.Tables[0].Rows.Count;
                if (num == 0)
                {
                    return CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
                }
                // Each field goes through ToString and Convert, so a DBNull column gives an empty
                // string, Convert throws, and the method returns DB_OTHERS with the outputs
                // already set before that field left in place.
                CabPixCols = Convert.ToInt64(ds.Tables[0].Rows[0]["PixCols"].ToString());
                CabPixRows = Convert.ToInt64(ds.Tables[0].Rows[0]["PixRows"].ToString());
                RLed.Hx1 = Convert.ToDouble(ds.Tables[0].Rows[0]["RHx1"].ToString());
                RLed.Hx2 = Convert.ToDouble(ds.Tables[0].Rows[0]["RHx2"].ToString());
                RLed.Hx3 = Convert.ToDouble(ds.Tables[0].Rows[0]["RHx3"].ToString());
                RLed.Vx1 = Convert.ToDouble(ds.Tables[0].Rows[0]["RVx1"].ToString());
                RLed.Vx2 = Convert.ToDouble(ds.Tables[0].Rows[0]["RVx2"].ToString());
                RLed.Vx3 = Convert.ToDouble(ds.Tables[0].Rows[0]["RVx3"].ToString());
                RLed.Weight = Convert.ToInt32(ds.Tables[0].Rows[0]["RWeight"].ToString());
                GLed.Hx1 = Convert.ToDouble(ds.Tables[0].Rows[0]["GHx1"].ToString());
                GLed.Hx2 = Convert.ToDouble(ds.Tables[0].Rows[0]["GHx2"].ToString());
                GLed.Hx3 = Convert.ToDouble(ds.Tables[0].Rows[0]["GHx3"].ToString());
                GLed.Vx1 = Convert.ToDouble(ds.Tables[0].Rows[0]["GVx1"].ToString());
                GLed.Vx2 = Convert.ToDouble(ds.Tables[0].Rows[0]["GVx2"].ToString());
                GLed.Vx3 = Convert.ToDouble(ds.Tables[0].Rows[0]["GVx3"].ToString());
                GLed.Weight = Convert.ToInt32(ds.Tables[0].Rows[0]["GWeight"].ToString());
                BLed.Hx1 = Convert.ToDouble(ds.Tables[0].Rows[0]["BHx1"].ToString());
                BLed.Hx2 = Convert.ToDouble(ds.Tables[0].Rows[0]["BHx2"].ToString());
                BLed.Hx3 = Convert.ToDouble(ds.Tables[0].Rows[0]["BHx3"].ToString());
                BLed.Vx1 = Convert.ToDouble(ds.Tables[0].Rows[0]["BVx1"].ToString());
                BLed.Vx2 = Convert.ToDouble(ds.Tables[0].Rows[0]["BVx2"].ToString());
                BLed.Vx3 = Convert.ToDouble(ds.Tables[0].Rows[0]["BVx3"].ToString());
                BLed.Weight = Convert.ToInt32(ds.Tables[0].Rows[0]["BWeight"].ToString());
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            finally
            {
                dbadapter.Dispose();
                ds.Dispose();
                dbcmd.Dispose();
            }
            return CabinetDBOperateResType.DB_SUCCESS;
        }

        #region  Õ¿Ã÷∂»–£’˝Õº

        /// <summary>
        /// Stores one colour's module luminance array for a cabinet in CabinetModLum: it inserts
        /// the row on the first write and otherwise overwrites the chosen colour column and the
        /// module size, leaving the other two colour blobs as they were.
        /// </summary>
        public CabinetDBOperateResType WriteCabModLum(
            string CabinetName, 
            LedColorType LedColor, 
            long ModCols, 
            long ModRows, 
            uint[] LumValues)
        {
            if (_dbconn == null)//  ˝æðø‚Œ¥¡¨Ω”
            {
                return CabinetDBOperateResType.DB_NOCONNECTION;
            }
            if (CabinetName.Trim() == string.Empty)
            {
                return CabinetDBOperateResType.DB_INVALID_PARAS;
            }
            // The array must hold exactly one value per module; for example ModCols 4 and ModRows
            // 3 need 12 values, and 11 gives DB_DATALACK. A null array throws here, outside the
            // try block.
            if (LumValues.Length != (ModCols * ModRows))
            {
                return CabinetDBOperateResType.DB_DATALACK;
            }
            OleDbDataAdapter dbadapter = new OleDbDataAdapter();
            OleDbCommand dbcmd = new OleDbCommand();
            dbcmd.Connection = this._dbconn;
            System.Data.DataSet ds = new System.Data.DataSet();
            OleDbCommandBuilder builder = new OleDbCommandBuilder();
            string fieldname;
            try
            {
                // The select filters by cabinet name, so the DataSet holds only that cabinet's row
                // or none; unlike WriteCabMeasReviseHV there is no delete and no transaction.
                dbcmd.CommandText = "select * from CabinetModLum where CabinetName = ?";
                dbcmd.Parameters.AddWithValue("@CabinetName", CabinetName);
                dbadapter.SelectCommand = dbcmd;
                dbadapter.Fill(ds);
                builder.DataAdapter = dbadapter;
                dbadapter.UpdateCommand = builder.GetUpdateCommand();
                // The colour picks the blob column; an unknown enum value returns DB_OTHERS before
                // Update, so nothing is written.
                fieldname = "Red";
                switch (LedColor)
                {
                    case LedColorType.Red:
                        fieldname = "Red";
                        break;
                    case LedColorType.Green:
                        fieldname = "Green";
                        break;
                    case LedColorType.Blue:
                        fieldname = "Blue";
                        break;
                    default:
                        return CabinetDBOperateResType.DB_OTHERS;
                }
                // With no row yet, the new row gets only this colour's blob; the other colour
                // columns stay unset until their own writes, which later reads report as
                // DB_NOFOUND_SPECIFIEDDATA.
                if (ds.Tables[0].Rows.Count == 0) //√ª»Œ∫Ïƒ”÷ÿ–¥◊÷∂Œµƒº«¬º£¨‘ÚΩ¯––µ⁄“ª¥Œ–¥≤Ÿ◊˜
                {
                    System.Data.DataRow datarow = ds.Tables[0].NewRow();
                    datarow["CabinetName"] = CabinetName;
                    datarow["ModCols"] = ModCols;
                    datarow["ModRows"] = ModRows;
                    datarow[fieldname] = SerializeObject(LumValues);
                    ds.Tables[0].Rows.Add(datarow);
                    datarow = null;
                }
                else
                {
                    // Only the first matching row is changed, so the same row is always read back
                    // by ReadCabModLum and ReadCabModLumEx.
                    ds.Tables[0].Rows[0]["ModCols"] = ModCols;
                    ds.Tables[0].Rows[0]["ModRows"] = ModRows;
                    ds.Tables[0].Rows[0][fieldname] = SerializeObject(LumValues);
                }
                // Update sends an INSERT for an Added row or an UPDATE for a Modified one; the
                // UPDATE statement comes from the builder and needs a key it can recognise in the
                // table.
                dbadapter.Update(ds);
            }
            catch (OleDbException ex)
            {
                if (ex.ErrorCode == unchecked((int)0x80004005))
                {
                    return CabinetDBOperateResType.DB_NOMAJORRECORD;
                }
                else
                {
                    return CabinetDBOperateResType.DB_OTHERS;
                }
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            finally
            {
                dbadapter.Dispose();
                ds.Dispose();
                dbcmd.Dispose();
                builder.Dispose();
            }
            return CabinetDBOperateResType.DB_SUCCESS;
        }

        /// <summary>
        /// Loads one colour's luminance array and the module size for a cabinet from CabinetModLum,
        /// undoing the serialization done by WriteCabModLum.
        /// </summary>
        public CabinetDBOperateResType ReadCabModLum(
            string CabinetName, 
            LedColorType LedColor, 
            out long ModCols, 
            out long ModRows, 
            out uint[] LumValues)
        {
            ModCols = 0;
            ModRows = 0;
            LumValues = null;
            // The result starts as DB_OTHERS and is set to success or not-found only after the
            // blob check below; every other exit returns directly.
            CabinetDBOperateResType resType = CabinetDBOperateResType.DB_OTHERS;
            if (_dbconn == null)//  ˝æðø‚Œ¥¡¨Ω”
            {
                return CabinetDBOperateResType.DB_NOCONNECTION;
            }
            if (CabinetName.Trim() == string.Empty)
            {
                return CabinetDBOperateResType.DB_INVALID_PARAS;
            }
            OleDbDataAdapter dbadapter = new OleDbDataAdapter();
            OleDbCommand dbcmd = new OleDbCommand();
            dbcmd.Connection = this._dbconn;
            System.Data.DataSet ds = new System.Data.DataSet();
            try
            {
                dbcmd.CommandText = "select * from CabinetModLum where CabinetName = ?";
                dbcmd.Parameters.AddWithValue("@CabinetName", CabinetName);
                dbadapter.SelectCommand = dbcmd;
                dbadapter.Fill(ds);
                int num = ds.Tables[0].Rows.Count;
                if (num == 0)
                {
                    return CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
                }
                string fieldname = "Red";
                switch (LedColor)
                {
                    case LedColorType.Red:
                        fieldname = "Red";
                        break;
                    case LedColorType.Green:
                        fieldname = "Green";
                        break;
                    case LedColorType.Blue:
                        fieldname = "Blue";
                        break;
                    default:
                        return CabinetDBOperateResType.DB_OTHERS;
                }
                ModCols = Convert.ToInt64(ds.Tables[0].Rows[0]["ModCols"].ToString());
                ModRows = Convert.ToInt64(ds.Tables[0].Rows[0]["ModRows"].ToString());
                // A column that was never written holds DBNull, so the as-cast gives null rather
                // than throwing.
                byte[] outBytes = ds.Tables[0].Rows[0][fieldname] as Byte[];
                // A row that exists but lacks this colour's blob sets DB_NOFOUND_SPECIFIEDDATA
                // while still returning the module size in ModCols and ModRows.
                if (outBytes != null)
                {
                    LumValues = (uint[])DeserializeObject(outBytes);
                    resType = CabinetDBOperateResType.DB_SUCCESS;
                }
                else
                {
                    resType = CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
                }
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            finally
            {
                dbadapter.Dispose();
                ds.Dispose();
                dbcmd.Dispose();
            }
            return resType;
        }

        /// <summary>
        /// Loads all three colour luminance arrays from the single CabinetModLum row in one query,
        /// with the same module size for each.
        /// </summary>
        public CabinetDBOperateResType ReadCabModLumEx(
            string CabinetName,
            out long ModCols,
            out long ModRows,
            out uint[] redLumValues,
            out uint[] greenLumValues,
            out uint[] blueLumValues)
        {
            ModCols = 0;
            ModRows = 0;
            redLumValues = null;
            greenLumValues = null;
            blueLumValues = null;
            CabinetDBOperateResType resType = CabinetDBOperateResType.DB_OTHERS;
            if (_dbconn == null)//  ˝æðø‚Œ¥¡¨Ω”
            {
                return CabinetDBOperateResType.DB_NOCONNECTION;
            }
            if (CabinetName.Trim() == string.Empty)
            {
                return CabinetDBOperateResType.DB_INVALID_PARAS;
            }
            OleDbDataAdapter dbadapter = new OleDbDataAdapter();
            OleDbCommand dbcmd = new OleDbCommand();
            dbcmd.Connection = this._dbconn;
            System.Data.DataSet ds = new System.Data.DataSet();
            try
            {
                dbcmd.CommandText = "select * from CabinetModLum where CabinetName = ?";
                dbcmd.Parameters.AddWithValue("@CabinetName", CabinetName);
                dbadapter.SelectCommand = dbcmd;
                dbadapter.Fill(ds);
                int num = ds.Tables[0].Rows.Count;
                if (num == 0)
                {
                    return CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
                }
                ModCols = Convert.ToInt64(ds.Tables[0].Rows[0]["ModCols"].ToString());
                ModRows = Convert.ToInt64(ds.Tables[0].Rows[0]["ModRows"].ToString());
                // DataRow lookup by column name ignores case when no other column differs from it
                // only by case, so "red" reaches the column written as "Red".
                byte[] redouBytes = ds.Tables[0].Rows[0]["red"] as Byte[];
                byte[] greenouBytes = ds.Tables[0].Rows[0]["green"] as Byte[];
                byte[] blueouBytes = ds.Tables[0].Rows[0]["blue"] as Byte[];
                // Only the red blob decides between success and not-found; the green and blue
                // blobs are passed to DeserializeObject as found, and any exception there returns
                // DB_OTHERS.
                if (redouBytes != null)
                {
                    redLumValues = (uint[])DeserializeObject(redouBytes);
                    greenLumValues = (uint[])DeserializeObject(greenouBytes);
                    blueLumValues = (uint[])DeserializeObject(blueouBytes);
                    resType = CabinetDBOperateResType.DB_SUCCESS;
                }
                else
                {
                    resType = CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
                }
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            finally
            {
                dbadapter.Dispose();
                ds.Dispose();
                dbcmd.Dispose();
            }
            return resType;
        }

        #endregion

        #region  Õ¿Ã÷÷ÿ¬ ä∂»Õº 

        /// <summary>
        /// Stores one colour's module revise array together with that colour's weight in
        /// CabinetModRevise, following the same insert-or-update pattern as WriteCabModLum.
        /// </summary>
        public CabinetDBOperateResType WriteCabModRevise(
            string CabinetName,
            LedColorType LedColor,
            long ModCols,
            long ModRows,
            double[] ReviseValues,
            int Weight)
        {
            if (_dbconn == null)//  ˝æðø‚Œ¥¡¨Ω”
            {
                return CabinetDBOperateResType.DB_NOCONNECTION;
            }
            if (CabinetName.Trim() == string.Empty)
            {
                return CabinetDBOperateResType.DB_INVALID_PARAS;
            }
            // As in WriteCabModLum, the revise array length must equal ModCols × ModRows, so a 2 ×
            // 5 module grid needs 10 doubles.
            if (ReviseValues.Length != (ModCols * ModRows))
            {
                return CabinetDBOperateResType.DB_DATALACK;
            }
            OleDbDataAdapter dbadapter = new OleDbDataAdapter();
            OleDbCommand dbcmd = new OleDbCommand();
            dbcmd.Connection = this._dbconn;
            System.Data.DataSet ds = new System.Data.DataSet();
            OleDbCommandBuilder builder = new OleDbCommandBuilder();
            string fieldname;
            string weightfieldname;
            try
            {
                dbcmd.CommandText = "select * from CabinetModRevise where CabinetName = ?";
                dbcmd.Parameters.AddWithValue("@CabinetName", CabinetName);
                dbadapter.SelectCommand = dbcmd;
                dbadapter.Fill(ds);
                builder.DataAdapter = dbadapter;
                dbadapter.UpdateCommand = builder.GetUpdateCommand();
                // Each colour pairs a blob column with its weight column, for example Green with
                // GWeight, so one write always updates both for the same colour.
                fieldname = "Red";
                weightfieldname = "RWeight";
                switch (LedColor)
                {
                    case LedColorType.Red:
                        fieldname = "Red";
                        weightfieldname = "RWeight";
                        break;
                    case LedColorType.Green:
                        fieldname = "Green";
                        weightfieldname = "GWeight";
                        break;
                    case LedColorType.Blue:
                        fieldname = "Blue";
                        weightfieldname = "BWeight";
                        break;
                    default:
                        return CabinetDBOperateResType.DB_OTHERS;
                }
                // On the first write only this colour's blob and weight are set, and the other
                // colours' columns stay empty until they are written.
                if (ds.Tables[0].Rows.Count == 0) //√ª»Œ∫Ïƒ”÷ÿ–¥◊÷∂Œµƒº«¬º£¨‘ÚΩ¯––µ⁄“ª¥Œ–¥≤Ÿ◊˜
                {
                    System.Data.DataRow datarow = ds.Tables[0].NewRow();
                    datarow["CabinetName"] = CabinetName;
                    datarow["ModCols"] = ModCols;
                    datarow["ModRows"] = ModRows;
                    datarow[fieldname] = SerializeObject(ReviseValues);
                    // The weight is written as given, with no range check.
                    datarow[weightfieldname] = Weight;
                    ds.Tables[0].Rows.Add(datarow);
                    datarow = null;
                }
                else
                {
                    ds.Tables[0].Rows[0]["ModCols"] = ModCols;
                    ds.Tables[0].Rows[0]["ModRows"] = ModRows;
                    ds.Tables[0].Rows[0][fieldname] = SerializeObject(ReviseValues);
                    ds.Tables[0].Rows[0][weightfieldname] = Weight;
                }
                dbadapter.Update(ds);
            }
            catch (OleDbException ex)
            {
                if (ex.ErrorCode == unchecked((int)0x80004005))
                {
                    return CabinetDBOperateResType.DB_NOMAJORRECORD;
                }
                else
                {
                    return CabinetDBOperateResType.DB_OTHERS;
                }
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            finally
            {
                dbadapter.Dispose();
                ds.Dispose();
                dbcmd.Dispose();
                builder.Dispose();
            }
            return CabinetDBOperateResType.DB_SUCCESS;
        }

        /// <summary>
        /// Reads one colour's revise array and weight from CabinetModRevise; the weight is returned
        /// even when the blob is missing.
        /// </summary>
        public CabinetDBOperateResType ReadCabModRevise(
            string CabinetName,
            LedColorType LedColor,
            out long ModCols,
            out long ModRows,
            out double[] ReviseValues,
            out int Weight)
        {
            ModCols = 0;
            ModRows = 0;
            ReviseValues = null;
            // A weight of -1 marks an output never read from a row; it remains -1 on
            // DB_NOCONNECTION, on DB_INVALID_PARAS, when no row exists, for an unknown colour, and
            // when reading ModCols, ModRows or the weight itself throws.
            Weight = -1;
            CabinetDBOperateResType resType = CabinetDBOperateResType.DB_OTHERS;
            if (_dbconn == null)//  ˝æðø‚Œ¥¡¨Ω”
            {
                return CabinetDBOperateResType.DB_NOCONNECTION;
            }
            if (CabinetName.Trim() == string.Empty)
            {
                return CabinetDBOperateResType.DB_INVALID_PARAS;
            }
            OleDbDataAdapter dbadapter = new OleDbDataAdapter();
            OleDbCommand dbcmd = new OleDbCommand();
            dbcmd.Connection = this._dbconn;
            System.Data.DataSet ds = new System.Data.DataSet();
            try
            {
                dbcmd.CommandText = "select * from CabinetModRevise where CabinetName = ?";
                dbcmd.Parameters.AddWithValue("@CabinetName", CabinetName);
                dbadapter.SelectCommand = dbcmd;
                dbadapter.Fill(ds);
                int num = ds.Tables[0].Rows.Count;
                if (num == 0)
                {
                    return CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
                }
                string fieldname = "Red";
                string weightfieldname = "RWeight";
                switch (LedColor)
                {
                    case LedColorType.Red:
                        fieldname = "Red";
                        weightfieldname = "RWeight";
                        break;
                    case LedColorType.Green:
                        fieldname = "Green";
                        weightfieldname = "GWeight";
                        break;
                    case LedColorType.Blue:
                        fieldname = "Blue";
                        weightfieldname = "BWeight";
                        break;
                    default:
                        return CabinetDBOperateResType.DB_OTHERS;
                }
                ModCols = Convert.ToInt64(ds.Tables[0].Rows[0]["ModCols"].ToString());
                ModRows = Convert.ToInt64(ds.Tables[0].Rows[0]["ModRows"].ToString());
                // A DBNull weight converts to an empty string, which maps to 0, so a row written
                // only for another colour gives weight 0 rather than an exception.
                string weightoutstring = ds.Tables[0].Rows[0][weightfieldname].ToString();
                if(weightoutstring != string.Empty)
                {
                    Weight = Convert.ToInt32(weightoutstring);
                }
                else
                {
                    Weight = 0;
                }
                // The blob read comes after the weight, so a missing blob yields
                // DB_NOFOUND_SPECIFIEDDATA with ModCols, ModRows and Weight already set.
                byte[] outBytes = ds.Tables[0].Rows[0][fieldname] as Byte[];
                if (outBytes != null)
                {
                    ReviseValues = (double[])DeserializeObject(outBytes);
                    resType = CabinetDBOperateResType.DB_SUCCESS;
                }
                else
                {
                    resType = CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
                }
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            finally
            {
                dbadapter.Dispose();
                ds.Dispose();
                dbcmd.Dispose();
            }
            return resType;
        }

        #endregion

        #region  µ„¡¡∂» –£’˝÷µ

        /// <summary>
        /// Replaces a cabinet's CabMeasValues with three rows, one per colour, each holding Cx, Cy
        /// and Lum plus the same correction mode. There is no transaction, so a failure after the
        /// delete can leave fewer than three rows.
        /// </summary>
        public CabinetDBOperateResType WriteCabMeasValues(
            string CabinetName,
            CIE_XYZ RLed,
            CIE_XYZ GLed,
            CIE_XYZ BLed,
            CorrectModeType CorrectMode)
        {
            if (_dbconn == null)//  ˝æðø‚Œ¥¡¨Ω”
            {
                return CabinetDBOperateResType.DB_NOCONNECTION;
            }
            if (CabinetName.Trim() == string.Empty)
            {
                return CabinetDBOperateResType.DB_INVALID_PARAS;
            }
            OleDbDataAdapter dbadapter = new OleDbDataAdapter();
            OleDbCommand dbcmd = new OleDbCommand();
            dbcmd.Connection = this._dbconn;
            System.Data.DataSet ds = new System.Data.DataSet();
            OleDbCommandBuilder builder = new OleDbCommandBuilder();
            try
            {
                // The delete runs at once on the connection; any rows for this cabinet are gone
                // before the new rows are added.
                dbcmd.CommandText = "delete from CabMeasValues where CabinetName = ?";
                dbcmd.Parameters.AddWithValue("@CabinetName", CabinetName);
                dbcmd.ExecuteNonQuery();
                dbcmd.Parameters.Clear();
                // The unfiltered select supplies the table schema for the three new rows.
                dbcmd.CommandText = "select * from CabMeasValues";
                dbadapter.SelectCommand = dbcmd;
                dbadapter.Fill(ds);
                builder.DataAdapter = dbadapter;
                dbadapter.UpdateCommand = builder.GetUpdateCommand();
                // The colour is stored as the enum's name text, which is the exact string
                // ReadCabMeasValues filters on.
                System.Data.DataRow datarow = ds.Tables[0].NewRow();
                datarow["CabinetName"] = CabinetName;
                datarow["LedColor"] = LedColorType.Red.ToString();
                datarow["Cx"] = RLed.Cx;
                datarow["Cy"] = RLed.Cy;
                datarow["Lum"] = RLed.Lum;
                datarow["CorrectMode"] = CorrectMode.ToString();
                ds.Tables[0].Rows.Add(datarow);
                // Update is called after each row; the adapter accepts the inserted row, so the
                // next Update sends only the newly added row and does not insert the first one
                // again.
                dbadapter.Update(ds);
                datarow = ds.Tables[0].NewRow();
                datarow["CabinetName"] = CabinetName;
                datarow["LedColor"] = LedColorType.Green.ToString();
                datarow["Cx"] = GLed.Cx;
                datarow["Cy"] = GLed.Cy;
                datarow["Lum"] = GLed.Lum;
                datarow["CorrectMode"] = CorrectMode.ToString();
                ds.Tables[0].Rows.Add(datarow);
                dbadapter.Update(ds);
                datarow = ds.Tables[0].NewRow();
                datarow["CabinetName"] = CabinetName;
                datarow["LedColor"] = LedColorType.Blue.ToString();
                datarow["Cx"] = BLed.Cx;
                datarow["Cy"] = BLed.Cy;
                datarow["Lum"] = BLed.Lum;
                datarow["CorrectMode"] = CorrectMode.ToString();
                ds.Tables[0].Rows.Add(datarow);
                dbadapter.Update(ds);
                datarow = null;
            }
            catch (OleDbException ex)
            {
                if (ex.ErrorCode == unchecked((int)0x80004005))
                {
                    return CabinetDBOperateResType.DB_NOMAJORRECORD;
                }
                else
                {
                    return CabinetDBOperateResType.DB_OTHERS;
                }
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            finally
            {
                dbadapter.Dispose();
                ds.Dispose();
                dbcmd.Dispose();
                builder.Dispose();
            }
            return CabinetDBOperateResType.DB_SUCCESS;
        }

        /// <summary>
        /// Reads the three colour rows for a cabinet from CabMeasValues and returns each colour's
        /// Cx, Cy and Lum together with the stored correction mode.
        /// </summary>
        public CabinetDBOperateResType ReadCabMeasValues(
            string CabinetName,
            out CIE_XYZ RLed,
            out CIE_XYZ GLed,
            out CIE_XYZ BLed,
            out CorrectModeType CorrectMode)
        {
            RLed = new CIE_XYZ();
            GLed = new CIE_XYZ();
            BLed = new CIE_XYZ();
            CorrectMode = CorrectModeType.Empty;
            // Every coordinate and luminance starts at -1 and CorrectMode at Empty, so these
            // values appear for any colour that was not read.
            RLed.Cx = -1;
            RLed.Cy = -1;
            RLed.Lum = -1;

            GLed.Cx = -1;
            GLed.Cy = -1;
            GLed.Lum = -1;

            BLed.Cx = -1;
            BLed.Cy = -1;
            BLed.Lum = -1;


            if (_dbconn == null)//  ˝æðø‚Œ¥¡¨Ω”
            {
                return CabinetDBOperateResType.DB_NOCONNECTION;
            }
            if (CabinetName.Trim() == string.Empty)
            {
                return CabinetDBOperateResType.DB_INVALID_PARAS;
            }
            OleDbDataAdapter dbadapter = new OleDbDataAdapter();
            OleDbCommand dbcmd = new OleDbCommand();
            dbcmd.Connection = this._dbconn;
            System.Data.DataSet ds = new System.Data.DataSet();
            try
            {
                dbcmd.CommandText = "select * from CabMeasValues where CabinetName = ?";
                dbcmd.Parameters.AddWithValue("@CabinetName", CabinetName);
                dbadapter.SelectCommand = dbcmd;
                dbadapter.Fill(ds);
                int num = ds.Tables[0].Rows.Count;
                if (num == 0)
                {
                    return CabinetDBOperateResType.DB_NOFOUND_SPECIFIEDDATA;
                }
                // Exactly three rows are required; for example two rows left by a partial write
                // give DB_DATALACK.
                if(num != 3)
                {
                    return CabinetDBOperateResType.DB_DATALACK;
                }
                // Rows are matched by colour name rather than by position, so their order in the
                // table does not matter.
                System.Data.DataRow[] rRows = ds.Tables[0].Select("LedColor = '" + LedColorType.Red.ToString() + "'");
                System.Data.DataRow[] gRows = ds.Tables[0].Select("LedColor = '" + LedColorType.Green.ToString() + "'");
                System.Data.DataRow[] bRows = ds.Tables[0].Select("LedColor = '" + LedColorType.Blue.ToString() + "'");
                // If the three rows do not include one of each colour, for example two Red and one
                // Blue, gRows is empty, indexing it throws, and the method returns DB_OTHERS.
                RLed.Cx = Convert.ToDouble(rRows[0]["Cx"].ToString());
                RLed.Cy = Convert.ToDouble(rRows[0]["Cy"].ToString());
                RLed.Lum = Convert.ToDouble(rRows[0]["Lum"].ToString());
                // The correction mode is read only from the red row; the text must be an exact
                // name in CorrectModeType or Enum.Parse throws and the method returns DB_OTHERS.
                CorrectMode = (CorrectModeType)Enum.Parse(typeof(CorrectModeType), rRows[0]["CorrectMode"].ToString());

                GLed.Cx = Convert.ToDouble(gRows[0]["Cx"].ToString());
                GLed.Cy = Convert.ToDouble(gRows[0]["Cy"].ToString());
                GLed.Lum = Convert.ToDouble(gRows[0]["Lum"].ToString());

                BLed.Cx = Convert.ToDouble(bRows[0]["Cx"].ToString());
                BLed.Cy = Convert.ToDouble(bRows[0]["Cy"].ToString());
                BLed.Lum = Convert.ToDouble(bRows[0]["Lum"].ToString());
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.DB_OTHERS;
            }
            finally
            {
                dbadapter.Dispose();
                ds.Dispose();
                dbcmd.Dispose();
            }
            return CabinetDBOperateResType.DB_SUCCESS;
        }

        #endregion

        #endregion

        #region ’˚ÃÂ∑Ω∑®

        /// <summary>
        /// Closes and releases the shared connection after stopping two background write threads;
        /// it then sets _dbconn to null, which makes every data method above return
        /// DB_NOCONNECTION.
        /// </summary>
        public void CloseDatabase()
        {
            if (_dbconn != null)
            {
                // Both threads are stopped before Close, so they are no longer running when the
                // connection is disposed.
                WriteCoefsThreadeStop();
                WriteMesThreadeStop();
                _dbconn.Close();
                _dbconn.Dispose();
                _dbconn = null;
                ReleaseMemory();
            }
            // The close event is raised even when no connection was open, with a null sender and
            // null arguments.
            if (DBCloseEvent != null)
            {
                DBCloseEvent(null, null);
            }
        }

        #region —π”∫ACCESS ˝æð ø‚

        /// <summary>
        /// Compacts the Jet database file at _filePath by having the JRO engine write a compacted
        /// copy to a temporary file and then copying that copy back over the original. It returns
        /// true on success and false on any failure.
        /// </summary>
        public bool CompactAccessDB()
        {
            try
            {
                // An empty path or a file that does not exist returns false before any COM object
                // is created.
                if (_filePath == string.Empty || !File.Exists(_filePath))
                {
                    return false;
                }
                string connstring;
                object[] pvars;
                // The source and target connection strings both carry the same password when one
                // is set, so the compacted copy is protected by the same password as the original.
                if (_passWord == string.Empty)
                {
                    connstring = connstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + 
                        _filePath + ";Jet OLEDB:Engine Type=5";
                    pvars = new object[]{connstring,
                        "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\\tempdb.mdb;Jet OLEDB:Engine Type=5"};
                }
                else
                {
                    connstring = connstring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" +
                        _filePath + ";Jet OLEDB:Database password=" + _passWord + ";Jet OLEDB:Engine Type=5";
                    pvars = new object[] { connstring,
                        "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\\tempdb.mdb;Jet OLEDB:Database password=" +
                        _passWord + ";Jet OLEDB:Engine Type=5"};
                }
                // The JRO JetEngine COM object is created by ProgID and called through late-bound
                // reflection; CompactDatabase takes the source and target connection strings in
                // that order.
                object JRO = Activator.CreateInstance(Type.GetTypeFromProgID("JRO.JetEngine"));
                JRO.GetType().InvokeMember("CompactDatabase", System.Reflection.BindingFlags.InvokeMethod, null, JRO, pvars);
                // The compacted copy overwrites the original file; the compact step needs
                // exclusive access to that file.
                File.Copy("C:\\tempdb.mdb", _filePath, true);
                File.Delete("C:\\tempdb.mdb");
                // The COM reference is released only on the success path; any exception jumps to
                // the catch block and returns false.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(JRO);
                JRO = null;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #endregion
    }
}
