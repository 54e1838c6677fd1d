/*
 * Serializable per-port lists of sender-card SNs from the last completed read, used to find where
 * each earlier port's cards now sit.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable()]
    public class SnListOfCommPort
    {
        /// <summary>
        /// 串口与对应发送卡的sn列表映射关系表，用于维护系统之前匹配的串口对应发送卡被拔插出来，系统没有做匹配的对应关系
        /// key：串口，如COM3
        /// value：sn列表
        /// </summary>
        public Dictionary<string,List<string>> SnListOfCommPortDic = new Dictionary<string,List<string>>();
    }
}
