using System.Data;
using System.Data.Common;

namespace Nova.Lct.Framework.Common
{
    /// <summary>
    /// 通用帮助方法 (written for the build: the tree does not hold this class; only the member its
    /// callers use).
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>
        /// 把数据读取器的结果读入一个 DataSet（一个表）；读取器读完后不能再读
        /// </summary>
        public static DataSet ConvertDataReaderToDataSet(DbDataReader reader)
        {
            DataSet ds = new DataSet();
            DataTable table = new DataTable();
            table.Load(reader);
            ds.Tables.Add(table);
            return ds;
        }
    }
}
