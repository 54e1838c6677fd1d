namespace ImageQualityEngine.Collection
{
    /// <summary>
    /// 采集项类型
    /// </summary>
    public enum CollectTypeEnum
    {
        亮度,
        色温,
        色温覆盖,
        色域,
        灰阶,
    }
}
