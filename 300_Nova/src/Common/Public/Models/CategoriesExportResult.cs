namespace Common.Public.Models
{
    /// <summary>
    /// 导出的详细结果
    /// </summary>
    public class CategoriesExportResult
    {
        /// <summary>
        /// 总分类
        /// </summary>
        public int Categories { get; set; }
        /// <summary>
        /// 导出了的分类
        /// </summary>
        public int ExportedCategories { get; set; }
        /// <summary>
        /// 总文件
        /// </summary>
        public int Files { get; set; }
        /// <summary>
        /// 导出的文件
        /// </summary>
        public int ExportedFiles { get; set; }
    }
}
