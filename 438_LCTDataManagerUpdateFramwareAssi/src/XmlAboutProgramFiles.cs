using System;
using System.Collections.Generic;


namespace LCT.DataManager.UpdateFramwareAssist
{
    /// <summary>
    /// Marked serializable so the file list can be stored and read back; ProgramFilesList stays
    /// null unless it is set.
    /// </summary>
    [Serializable]
    public class XmlAboutProgramFiles
    {
        /// <summary>
        /// 发送卡额定型号
        /// </summary>
        public string SenderModel { get; set; }
        /// <summary>
        /// 整个更新包程序文件信息列表
        /// </summary>
        public List<ProgramFilesProperty> ProgramFilesList { get; set; }

    }


    /// <summary>
    /// 最近刷新文件属性列表
    /// </summary>
    [Serializable]
    public class ProgramFilesProperty
    {
        /// <summary>
        /// 文件名称
        /// </summary>
        public string StrFileName { get; set; }
        /// <summary>
        /// 文件版本
        /// </summary>
        public string StrFileVersion { get; set; }

    }
   
}
