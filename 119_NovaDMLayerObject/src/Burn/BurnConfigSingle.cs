using System;

namespace Nova.DMLayer.Object.Burn
{
    /// <summary>
    /// 烧录配置
    /// </summary>
    public class BurnConfigSingle
    {

        /// <summary>
        /// 是否烧录箱体文件
        /// </summary>
        public bool IsBurningCabFile { get; set; }

        /// <summary>
        /// 是否使用抓手工具
        /// </summary>
        public bool IsUseHand { get; set; }

        /// <summary>
        /// 是否启用参数N
        /// </summary>
        public bool IsUseN { get; set; }

        /// <summary>
        /// 是否跟线
        /// </summary>
        public bool IsFollowCab { get; set; }

        /// <summary>
        /// 烧录成功箱体数量
        /// </summary>
        public int ProcessedCabinetCount { get; set; }
    }

}
