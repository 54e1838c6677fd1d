using System;

namespace Nova.GigabitController
{
    #region 枚举类
    /// <summary>
    /// 无信号目标
    /// </summary>
    [Serializable]
    public enum NoSignalMode
    {
        /// <summary>
        /// 黑屏
        /// </summary>
        BlackScreen = 0,

        /// <summary>
        /// 隔离最后一帧
        /// </summary>
        LastFrame,

        /// <summary>
        /// 预存画面
        /// </summary>
        PrestorePicture,
        // Names the effect-setting page (056) uses.
        Black = BlackScreen,
        Prestore = PrestorePicture,
    }

    /// <summary>
    /// 预存效果
    /// </summary>
    [Serializable]
    public enum CabinetStoreEffect
    {
        /// <summary>
        /// 全屏预存
        /// </summary>
        FullScreen = 0,

        /// <summary>
        /// 单个箱体预存
        /// </summary>
        SingleCabinet,
        // Names the effect-setting page (056) uses: full-screen (unit screen, 单元屏) and single-cabinet storage.
        全屏效果 = FullScreen,
        单箱效果 = SingleCabinet,
        EquipmentStore = FullScreen,
    }

    /// <summary>
    /// 预存图片显示模式
    /// </summary>
    [Serializable]
    public enum PictureShowMode
    {
        /// <summary>
        /// 平铺
        /// </summary>
        Tile = 0,
        /// <summary>
        /// 拉伸
        /// </summary>
        Stretch,
        /// <summary>
        /// 居中
        /// </summary>
        Center
    }
    #endregion
}
