namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 进入/退出校正预处理完成的回调参数 (written for the build: the tree does not hold this class;
    /// no caller reads a member of it).
    /// </summary>
    public class CorrectionPreprocCallbackParams
    {
    }
}
