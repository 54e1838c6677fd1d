using System;

namespace Nova.DMLayer.Object.Burn
{
    /// <summary>
    /// 烧录-设置-时间
    /// </summary>
    public class TimeSetConfig
    {
        /// <summary>
        /// 倒计时时长
        /// </summary>
        public int Time { get; set; }
    }
}
