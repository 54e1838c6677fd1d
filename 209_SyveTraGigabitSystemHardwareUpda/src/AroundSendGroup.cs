/*
 * Holds an XML-serialized list of PackConfig commands. DataPackage keeps one group for the
 * commands sent before the files and one for those sent after, and GetClone returns LClone's copy.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.HardwareUpdate
{
    /// <summary>
    /// 环绕指令集合
    /// </summary>
    [Serializable]
    public class AroundSendGroup
    {
        /// <summary>
        /// 控制字节码集合
        /// </summary>
        [XmlElement]
        public List<PackConfig> CommandConfig { get; set; }

        public AroundSendGroup GetClone()
        {
            AroundSendGroup dataPackage = LClone.GetClone(this);
            return dataPackage;
        }
    }
}
