using System;
using System.Collections.Generic;

namespace ScanBoardConfig
{
    /// <summary>
    /// 烧写包配置（序列化为包目录下的Config.xml）
    /// </summary>
    [Serializable]
    public class DataPackage
    {
        /// <summary>
        /// 包版本
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 包内各文件的信息（以FileLabel区分：FPGA、MCU、Font、Table、FunctionTable、SoftwareTable）
        /// </summary>
        public List<FileConfigInfo> FileInfoList { get; set; } = new List<FileConfigInfo>();
    }
}
