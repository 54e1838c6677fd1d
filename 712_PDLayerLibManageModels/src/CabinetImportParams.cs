using System;
using System.Collections.Generic;

namespace PDLayer.LibManage.Models
{
    /// <summary>
    /// 箱体包导入的结果
    /// </summary>
    public class CabinetImportParams
    {
        /// <summary>
        /// 库中已有同名文件的箱体（文件名，箱体数据，附带文件数据）
        /// </summary>
        public List<Tuple<string, byte[], byte[]>> DicSameName { get; set; } = new List<Tuple<string, byte[], byte[]>>();

        /// <summary>
        /// 库中没有同名文件、直接导入的箱体
        /// </summary>
        public List<Tuple<string, byte[], byte[]>> DicNoSameName { get; set; } = new List<Tuple<string, byte[], byte[]>>();

        /// <summary>
        /// 导入成功的箱体文件名
        /// </summary>
        public List<string> ListImportSuccess { get; set; } = new List<string>();

        /// <summary>
        /// 因重名未导入的箱体文件名
        /// </summary>
        public List<string> ListImportFiled { get; set; } = new List<string>();

        /// <summary>
        /// 导入成功的扫描板升级文件名
        /// </summary>
        public List<string> ListImportScanSuccess { get; set; } = new List<string>();
    }
}
