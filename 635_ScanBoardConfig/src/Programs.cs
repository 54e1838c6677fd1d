using System;

namespace ScanBoardConfig
{
    /// <summary>
    /// 拆分后程序包的描述（序列化为包目录下的LCTDictionary.xml）
    /// </summary>
    [Serializable]
    public class Programs
    {
        /// <summary>
        /// 描述文件版本
        /// </summary>
        public string Ver { get; set; }

        /// <summary>
        /// 包内程序的版本信息
        /// </summary>
        public BurrnVersionInfo VersionInfo { get; set; }
    }
}
