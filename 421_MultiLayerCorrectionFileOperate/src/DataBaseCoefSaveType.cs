namespace MultiLayerCorrectionFileOperate
{
    /// <summary>
    /// 数据库中系数的保存类型 (the value getDataBaseCoefSaveType of the native library returns):
    /// full-gray multi-layer brightness coefficients or low-gray coefficients.
    /// </summary>
    public enum DataBaseCoefSaveType
    {
        FullGray = 0,
        LowGray = 1
    }
}
