/*
 * Serializable mapping from each previously seen port to the port its sender cards are now found
 * on.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable()]
    public class CommPortMatchInfo
    {
        /// <summary>
        /// 串口匹配信息
        /// key：表示原来的串口，如COM1
        /// value：匹配关系，如COM2
        /// </summary>
        public Dictionary<string, string> CommPortMatchDic = new Dictionary<string, string>();
     
    }
}
