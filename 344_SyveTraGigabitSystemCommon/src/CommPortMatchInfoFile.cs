/*
 * Loads and saves a CommPortMatchInfo through a DataAccessor with a binary formatter, so
 * SerialPortMatch can compare each pass's port mapping with the previous one.
 */
using Nova.Runtime.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 定义一个串口匹配信息文件
    /// </summary>
    public class CommPortMatchInfoFile
    {
        /// <summary>
        /// 加载串口匹配信息
        /// </summary>
        public static void LoadMatchInfo(string fileName,out CommPortMatchInfo info)
        {
            // A new accessor and formatter are created for each call; the class itself holds no
            // state between loads and saves.
            DataAccessor dataAccess = new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.BinaryFormatter), fileName);
            object value = dataAccess.LoadInfo();
            // A null value casts to null, which SerialPortMatch replaces with an empty object; a
            // value of another type throws InvalidCastException.
            info = (CommPortMatchInfo)value;
            
        }


        /// <summary>
        /// 保存串口匹配信息
        /// </summary>
        public static bool SaveMatchInfo(string fileName, CommPortMatchInfo info)
        {
            DataAccessor dataAccess = new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.BinaryFormatter), fileName);
            return dataAccess.SaveInfo(info);
        }

    }
}
