namespace Nova.Lct.Framework.Common.Helper
{
    /// <summary>
    /// 模组描述文件的版本（NCP 箱体 config.json 的 baseInfo.FreVerionEnum）：H 版每个模式一个 bin，
    /// G、T 版每个模式一个目录。PLACEHOLDER: the tree gives no numbers; 0, 1, 2 as 275's NCPFileHelper reads them.
    /// </summary>
    public enum ModeDescriptionFileEnum
    {
        HVersion = 0,
        GVersion = 1,
        TVersion = 2,
    }
}
