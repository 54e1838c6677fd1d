using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass.ChipInterface
{
    /// <summary>
    /// 自适应刷新率自动调整相关接口
    /// </summary>
    public interface IChipAutoAdjustRefreshRateConfig
    {
        /// <summary>
        /// 得到特殊参数数据
        /// </summary>
        /// <returns>数据数组</returns>
        byte[] GetAutoAdjustParamBytes();

        /// <summary>
        /// 从特殊参数数组得出值
        /// </summary>
        bool FromAutoAdjustParamBytes(byte[] data);

        /// <summary>
        /// 参数配置地址
        /// </summary>
        uint AutoAdjustParamAddress { get; }

        /// <summary>
        /// 数据的长度
        /// </summary>
        int AutoAdjustParamDataLen { get; }
    }
}
