namespace Models
{
    /// <summary>
    /// 添加区域的方式 (written for the build: the tree does not hold the Models namespace). 291's
    /// area picker (Frm_ScreenAreaAcquirer) compares its own AddType with this one by number;
    /// UsingBatchCoef, the check against the batches' areas, is the code of that AddType's
    /// BatchSetting (0).
    /// </summary>
    public enum AddType
    {
        UsingBatchCoef = 0,
    }
}
