using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Object.Model
{
    /// <summary>
    /// DogList has no initializer, so it is null until set; its entries are keyed by string.
    /// </summary>
    public class DogFile
    {
        /// <summary>
        /// 文件唯一标识符(GUID)
        /// </summary>
        public string FileGUID { get; set; }

        /// <summary>
        /// 授权限制字段
        /// </summary>
        public Dictionary<string, Authorizing> DogList { get; set; }

        /// <summary>
        /// 生成日期
        /// </summary>
        public DateTime ExportTime { get; set; }

        /// <summary>
        /// 授权文件内部版本号（区分相差多个版本号无法兼容的问题）
        /// </summary>
        public string DogVersion { get; set; }
    }
}
