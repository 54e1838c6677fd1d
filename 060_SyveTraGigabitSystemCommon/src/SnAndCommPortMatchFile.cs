/*
 * Loads and saves the SN-to-port map as a binary-serialized SnAndCommPortMatchInfo through
 * DataAccessor.
 */
using System;
using System.Collections.Generic;

using Nova.Runtime.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class SnAndCommPortMatchInfo
    {
        /// <summary>
        /// The key is a port name and the value is the SN strings last read on that port, as filled
        /// by CombineDisplayFileWatcher.
        /// </summary>
        public Dictionary<string, List<string>> SnAndCommPortMatchDic = new Dictionary<string,List<string>>();
    }


    public class SnAndCommPortMatchFile
    {
        #region API

        /// <summary>
        /// 读取sn与串口的匹配信息,以二进制的形式进行序列化和反序列化
        /// </summary>
        /// <param name="fileName">非空</param>
        /// <param name="info">输出参数</param>
        static public void LoadMatchInfo(string fileName, out SnAndCommPortMatchInfo info)
        {
            DataAccessor accessor = new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Binary), fileName);
            object readInfo = accessor.LoadInfo();
            // The cast throws InvalidCastException if the file holds another type, and a null
            // result stays null, so callers must check it.
            info = (SnAndCommPortMatchInfo)readInfo;
        }

        /// <summary>
        /// 保存sn与串口的匹配信息,以二进制的形式进行序列化和反序列化
        /// </summary>
        /// <param name="fileName">非空</param>
        /// <param name="info">非空</param>
        static public bool SaveMatchInfo(string fileName, SnAndCommPortMatchInfo info)
        {
            DataAccessor accessor = new DataAccessor(FormatterCreator.CreateFormatter(FormatterCreator.FormatType.Binary), fileName);
            return accessor.SaveInfo(info);
        }

        #endregion

    }
}
