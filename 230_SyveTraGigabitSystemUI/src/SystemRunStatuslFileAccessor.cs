using System;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 系统运行状态记录文件(XML)的读写，及统计Excel文件的生成
    /// </summary>
    public static class SystemRunStatuslFileAccessor
    {
        /// <summary>
        /// 读记录文件；文件不存在或格式不对时返回false，data为null
        /// </summary>
        public static bool ReadConfigurationFile(string fileName, out SystemRunRecordData data)
        {
            data = null;
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    data = (SystemRunRecordData)new XmlSerializer(typeof(SystemRunRecordData)).Deserialize(stream);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 保存记录文件(覆盖)，所在文件夹不存在时创建
        /// </summary>
        public static bool SaveAsConfigurationFile(SystemRunRecordData data, string fileName)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
                using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    new XmlSerializer(typeof(SystemRunRecordData)).Serialize(stream, data);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 将统计表写成Excel文件(通过 RegisterExcelFile 的 OLE DB 写法)
        /// </summary>
        public static bool CreateStatisticsExcel(DataTable table, string fileName)
        {
            return RegisterExcelFile.WriteDataTableToExcel(table, fileName);
        }
    }
}
