using System;
using Common.ImageQuality.Enum;

namespace Common.ImageQuality.Interface
{
    /// <summary>
    /// Contract for an image-quality sampling module; the host supplies the delegate hooks below,
    /// so each may be null until assigned by the caller.
    /// </summary>
    public interface IImaeQuality
    {
        /// <summary>
        /// 是否在收集
        /// </summary>
        bool IsCollect { get; set; }

        /// <summary>
        /// 采集进度
        /// </summary>
        Action<CollectStatus> CollectStatus_Action { get; set; }
        /// <summary>
        /// Hooks taking a frequency; the bool result reports whether the call succeeded.
        /// </summary>
        Func<float, bool> CollectHz { get; set; }
        Func<float, bool> SetHz { get; set; }

        /// <summary>
        /// Loads mode data given as a string; returns whether loading succeeded.
        /// </summary>
        Func<string, bool> SetModeData { get; set; }

        /// <summary>
        /// Resets the mode configuration.
        /// </summary>
        Action ResetModeConfig { get; set; }

        /// <summary>
        /// 采样信息回调
        /// </summary>
        Action<int, object> CollectResultAction { get; set; }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        bool Init();

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        bool SaveData();

        /// <summary>
        /// 开始采样
        /// </summary>
        void StartCollectFun();

        /// <summary>
        /// 停止采样
        /// </summary>
        void StopCollectFun();
    }
}
