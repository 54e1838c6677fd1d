/*
 * Lazily builds a single shared XmlSerializer for SystemParameterConfig, passing the types from
 * ChipDataMaker as extra types so instances of them inside the config can be written and read
 * back.
 */
using System;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipMaker;
using Nova.GigabitController;

namespace SyveTra.GigabitSystem.UI
{
    public static class SystemParameterConfigXmlSerializer
    {
        #region 成员变量
        private static readonly object SyncRoot = new object();
        private static XmlSerializer _serializer = null;
        #endregion

        #region 公共接口
        public static XmlSerializer Get()
        {
            if (_serializer != null)
            {
                return _serializer;
            }
            lock (SyncRoot)
            {
                // Checking again under the lock stops two threads that both passed the first check
                // from each building a serializer.
                if (_serializer == null)
                {
                    Type[] types = ChipDataMaker.GetExtendPropertyTypeArr();
                    _serializer = new XmlSerializer(typeof(SystemParameterConfig), types);
                }
            }
            return _serializer;
        }
        #endregion
    }
}
