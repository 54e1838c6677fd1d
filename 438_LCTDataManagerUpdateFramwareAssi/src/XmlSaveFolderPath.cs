using System;


namespace LCT.DataManager.UpdateFramwareAssist
{
    /// <summary>
    /// 反序列化文件夹路径序列
    /// </summary>
    [Serializable]
    public class XmlSaveFolderPath
    {
        /// <summary>
        /// 打开文件句柄路径
        /// </summary>
        public string StrFolderPath { get; set; }
    }
}
