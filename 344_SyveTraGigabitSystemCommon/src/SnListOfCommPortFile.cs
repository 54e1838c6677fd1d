/*
 * Loads and saves a SnListOfCommPort through a DataAccessor with a binary formatter, giving
 * SerialPortMatch the SN lists from its previous pass to match against.
 */
using Nova.Runtime.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 定义一个串口下发送卡sn列表信息文件
    /// </summary>
    public class SnListOfCommPortFile
    {
        /// <summary>
        /// 加载串口下发送卡sn列表信息
        /// </summary>
        public static void LoadMatchInfo(string fileName, out SnListOfCommPort info)
        {
            // A new accessor and formatter are created for each call; the class itself keeps no
            // state.
            DataAccessor dataAccess = new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.BinaryFormatter), fileName);
            object value = dataAccess.LoadInfo();
            // A null value casts to null, which SerialPortMatch replaces with an empty object;
            // another type throws InvalidCastException.
            info = (SnListOfCommPort)value;

        }


        /// <summary>
        /// 保存串口下发送卡sn列表信息
        /// </summary>
        public static bool SaveMatchInfo(string fileName, SnListOfCommPort info)
        {
            DataAccessor dataAccess = new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.BinaryFormatter), fileName);
            return dataAccess.SaveInfo(info);
        }

    }
}
