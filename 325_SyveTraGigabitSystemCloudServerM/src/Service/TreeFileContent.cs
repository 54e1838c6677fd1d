using System.Collections.Generic;

namespace SyveTra.GigabitSystem.CloudServerManager.Service
{
    /// <summary>
    /// 树节点上的rcfgx/升级文件信息
    /// </summary>
    public class TreeFileContent
    {
        public int ID { get; set; }
        public int TreeID { get; set; }
        public string SN { get; set; }
        public string FileSize { get; set; }
        public long CreateTime { get; set; }
        public long UpDateTime { get; set; }
        public string Describe { get; set; }
        /// <summary>
        /// 云端文件地址
        /// </summary>
        public string FilePath { get; set; }
        public string LampID { get; set; }
        public string LCTVersion { get; set; }
        public string Model { get; set; }
        /// <summary>
        /// 1为升级文件
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// 下载后在本地的文件
        /// </summary>
        public string LocalFilePath { get; set; }
        /// <summary>
        /// 按树目录拼出的原始路径
        /// </summary>
        public string OriginalFilePath { get; set; }
        public string Parsed_Decode_Ic { get; set; }
        public string Parsed_Driver_Ic { get; set; }
        public List<string> Lamp_Number_List { get; set; }
        public List<TreeFileContent> LinkedFiles { get; set; }
    }
}
