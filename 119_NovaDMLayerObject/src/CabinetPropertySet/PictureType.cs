using System;

namespace Nova.DMLayer.Object.CabinetPropertySet
{
    /// <summary>
    /// 图片来源
    /// </summary>
    public enum PictureType
    {
       /// <summary>
        /// 黑屏
        /// </summary>
        BlackScreen,

        /// <summary>
        /// 前一帧
        /// </summary>
        PreviousFrame,

        /// <summary>
        /// 自定义
        /// </summary>
        StoragePicture
    }
}
