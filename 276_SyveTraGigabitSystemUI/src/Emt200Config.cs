/*
 * Plain settings object that Sender3DConfigAccessor writes to and reads from EmtLocalConfig.xml
 * with XmlSerializer.
 */
using System;

namespace SyveTra.GigabitSystem.UI
{
    [Serializable]
    public class Emt200Config
	{
        /// <summary>
        /// 和主发送卡的版本对齐，所以下面的值必须要记录
        /// </summary>
        public string Version {get;set;}
        public bool IsEmtExtend {get;set;}
        public int Ms{get;set;}
        public int Us{get;set; }
	}
}
