namespace Nova.DMLayer.Object.CabinetPropertySet
{
    /// <summary>
    /// 图片类型
    /// </summary>
    public enum PictureType
    {
        /// <summary>
        /// 黑屏图片
        /// </summary>
        BlackScreen = 0,
        /// <summary>
        /// 前一帧图片
        /// </summary>
        PreviousFrame = 1,
        /// <summary>
        /// 存储位置图片
        /// </summary>
        StoragePicture = 2
    }
}
