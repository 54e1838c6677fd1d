namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 查询DVI校正画面上传目录的结果 (written for the build: the tree does not hold this class; only the
    /// members its callers use): the outcome, and the folder on the device when it succeeded.
    /// </summary>
    public class DviUploadPathResult : ResultBase
    {
        public string Path { get; set; }
    }
}
