namespace Common.Public.Enums
{
    /// <summary>
    /// 导出分类的类型 (CategoriesExportVM). No caller names a member yet.
    /// </summary>
    public enum CategoriesExportType
    {
    }
}
