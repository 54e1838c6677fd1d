using SQLite;
using System;

namespace Monitor.DB.Shared
{
    /// <summary>
    /// Keyed by Id only. SN, Guid and Com carry no unique constraint, so the same screen can appear
    /// in more than one row.
    /// </summary>
    public class T_ScreenInfo : DBModel
    {
        /// <summary>
        /// 屏体SN
        /// </summary>
        public string SN { get; set; }


        /// <summary>
        /// 一屏一屏体GUID
        /// </summary>
        public string Guid { get; set; }



        /// <summary>
        /// 屏体名称
        /// </summary>
        public string Name { get; set; }



        /// <summary>
        /// 是否开启监控
        /// </summary>
        public bool IsValid { get; set; }

        /// <summary>
        /// 连接屏体的COM
        /// </summary>
        public string Com { get; set; }

        /// <summary>
        /// 屏体第一个接口发送卡的SN
        /// </summary>
        public string FirstSenderSN { get; set; }

        /// <summary>
        /// 屏体第一个接口发送卡的SIndex
        /// </summary>
        public byte ScreenIndex { get; set; }
    }
}
