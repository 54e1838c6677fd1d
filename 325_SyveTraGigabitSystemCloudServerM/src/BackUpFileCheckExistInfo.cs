namespace SyveTra.GigabitSystem.CloudServerManager
{
    /// <summary>
    /// 检测云端是否存在文件信息返回
    /// </summary>
    public class BackUpFileCheckExistInfo
    {
        /// <summary>
        /// sid is kept as a string.
        /// </summary>
        public string sid { get; set; }
        /// <summary>
        /// 屏名称
        /// </summary>
        public string s_name { get; set; }
        /// <summary>
        /// 是否被内部绑定
        /// </summary>
        public bool internal_binding { get; set; }
        /// <summary>
        /// 屏卡序列号
        /// </summary>
        public string equip_code { get; set; }
        /// <summary>
        /// 屏地址
        /// </summary>
        public string led_address { get; set; }
        /// <summary>
        /// 这个时间语云端数据库不是同构的，这儿可能有问题
        /// </summary>
        public string reg_time { get; set; }
        /// <summary>
        /// 用户号
        /// </summary>
        public string uid { get; set; }
        /// <summary>
        /// 设备序列号（sn和mac必传一个）
        /// </summary>
        public string sn { get; set; }
        /// <summary>
        /// sn和mac必传一个
        /// </summary>
        public string mac { get; set; }

    }
}
