/*
 * Describes a blacklist file: its type, export time, version and a list of MAC code strings; the
 * list starts empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace Nova.DMLayer.Object.Model
{
    public class LicBlack
    {
        /// <summary>
        /// 黑名单类型
        /// </summary>
        public string FileType { get; set; }


        /// <summary>
        /// 生成日期
        /// </summary>
        public DateTime ExportTime { get; set; }

        /// <summary>
        /// 黑名单的版本
        /// </summary>
        public string Version { get; set; }

        public List<string> MacCode { get; set; } = new List<string>();
    }
}
