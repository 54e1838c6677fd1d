namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 异形箱体的保存位置：文件或数据库
    /// </summary>
    public enum OperatePathType
    {
        File,
        DataBase
    }
}
