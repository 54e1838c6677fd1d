namespace Monitor.BLL.BaseService.DataProcess
{
    /// <summary>
    /// RGB译码固定数据
    /// </summary>
    enum RGBCodeStaticInfo
    {
        /// <summary>
        /// R码固定值
        /// </summary>
        RCodeStaticValue = 0x00,
        /// <summary>
        /// G码固定值
        /// </summary>
        GCodeStaticValue = 0x01,
        /// <summary>
        /// B码固定值
        /// </summary>
        BCodeStaticValue = 0x02,
        /// <summary>
        /// VR码固定值
        /// </summary>
        VRCodeStaticValue = 0x03,
    }
}
