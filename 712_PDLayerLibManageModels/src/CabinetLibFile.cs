namespace PDLayer.LibManage.Models
{
    /// <summary>
    /// 导入的箱体包（ncf/ncp）的补充信息
    /// </summary>
    public class CabinetLibFile
    {
        /// <summary>
        /// 包文件名（含后缀）
        /// </summary>
        public string PackageFullName { get; set; }

        /// <summary>
        /// 包名（不含后缀）
        /// </summary>
        public string PackageName { get; set; }

        /// <summary>
        /// 备注（包格式版本）
        /// </summary>
        public string Note { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// 发布时间
        /// </summary>
        public string PublishingTime { get; set; }

        /// <summary>
        /// 发布编号
        /// </summary>
        public string Issue { get; set; }

        public string CompanyName { get; set; }

        /// <summary>
        /// 发布类型：0 普通箱体包（ncf），1 成品箱体包（ncp）
        /// </summary>
        public int PublishingType { get; set; }

        /// <summary>
        /// 包内箱体文件数
        /// </summary>
        public int FileNum { get; set; }
    }
}
