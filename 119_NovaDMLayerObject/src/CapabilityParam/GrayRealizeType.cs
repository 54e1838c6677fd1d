using System;

namespace Nova.DMLayer.Object.CapabilityParam
{
        /// <summary>
    /// 灰度实现类型
    /// </summary>
    public enum GrayRealizeType
    {
        /// <summary>
        /// Each value is set explicitly, so reordering members keeps their numbers. New members
        /// need an unused number.
        /// </summary>
        Traditional = 0,               //传统
        RefreshRateFirst = 1,          //刷新优先
        GrayFirst = 2,                 //灰度优先
        BalanceMode = 3,               //均衡模式
        Photograph = 4,                //拍照模式
        BrightEfficiency = 5,          //提亮效率
        BrightnessFirst = 6            //亮度优先
    }
}
